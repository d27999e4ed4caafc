/*
 * Saves a DbContext and tries again after optimistic concurrency conflicts; validation failures
 * are rethrown with one readable message.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Linq;

namespace AldeTia.EntityUtils
{
    public static class ContextUtil
    {
        public static void SaveContext(DbContext _context)
        {
            bool saveFailed;
            do
            {
                saveFailed = false;
                try
                {
                    _context.SaveChanges();
                }
                catch (DbUpdateConcurrencyException ex)
                {
                    // A conflict sets the flag so that the loop saves again. Each conflicting entry
                    // that is not Added is reloaded, which replaces its pending values with the
                    // stored ones; an Added one cannot be, so the conflict is thrown on.
                    saveFailed = true;
                    foreach (var entry in ex.Entries)
                        if (entry.State != System.Data.Entity.EntityState.Added) entry.Reload();
                        else throw;
                }
                catch (DbEntityValidationException ex)
                {
                    var errorMessages = ex.EntityValidationErrors
                                     .SelectMany(x => x.ValidationErrors)
                                     .Select(x => x.ErrorMessage);
                    // Joins every message, so two errors "A" and "B" become "A; B"; the original
                    // errors stay attached to the new exception.
                    var fullErrorMessage = string.Join("; ", errorMessages);
                    var exceptionMessage = "Błędy walidacji: " + fullErrorMessage;
                    throw new DbEntityValidationException(exceptionMessage, ex.EntityValidationErrors);
                }
            } while (saveFailed);
        }
    }
}
