/*
 * Finds the header of a request's file and creates request files.
 */
namespace IxbeZo.Services
{
  using IxbeZo.Files;
  using IxbeZo.Records;
  using IxbeZo.Requests;

  internal interface IFileService
  {
    Header     FindContaining(Request record);
    void CreateRequestFile(WnoFile file);
  }
}
