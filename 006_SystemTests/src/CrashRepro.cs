using Microsoft.VisualStudio.TestTools.UnitTesting;
using SimpleInjector;

namespace SystemTests
{
    [TestClass]
    public class CrashRepro
    {
        private static System.Func<Database> unusedFactory;

        [TestMethod]
        public void Crash()
        {
            Container c = null;

            // Eleven fresh containers are built in turn; only the last one is queried, after the
            // earlier ones have gone out of reach.
            for (int i = 0; i < 11; i++)
            {
                c = new Container();

                // RegisterSingleton makes the factory run at most once per container, so each
                // container keeps one shared Database.
                c.RegisterSingleton<Database>(() => new Database());
            }

            c.GetInstance<Database>();

        }
    }

    public class Database
    {
    }
}
