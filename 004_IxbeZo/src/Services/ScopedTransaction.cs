/*
 * Ties an NPoco transaction to a using block. The constructor begins it and Commit completes it.
 * Dispose aborts it unless Commit has already succeeded.
 */
using System;
using NPoco;

namespace IxbeZo.Services
{
    public class ScopedTransaction : IDisposable
    {
        private readonly IDatabase db;
        private bool committed;

        public ScopedTransaction(IDatabase db)
        {
            db.BeginTransaction();
            this.db = db;
        }

        public void Dispose()
        {
            if (!committed)
                db.AbortTransaction();
        }

        public void Commit()
        {
            db.CompleteTransaction();
            // This is set only after CompleteTransaction returns, so if completing throws, Dispose
            // still aborts.
            committed = true;
        }
    }
}
