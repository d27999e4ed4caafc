/*
 * Saves a DbContext and retries when a concurrency conflict occurs. Validation failures are
 * rethrown with every error message joined into one text.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.Linq;

namespace CustomerData_DataInterface.EntityUtils
{
    public static class ContextUtil
    {
        
        public static void SaveContext(DbContext _context)
        {
            bool saveFailed;
            do
            {
                saveFailed = false; //czy bądzie potrzeba retry

                try
                {
                    _context.SaveChanges();
                }
                catch (DbUpdateConcurrencyException ex) //modyfikowano obiekt 
                {
                    saveFailed = true;

                    // On a conflict, each failing entry is reloaded from the database, and then the
                    // loop saves again. Reload replaces that entry's pending values with the
                    // current database values. A new insert cannot be reloaded, so a conflict on
                    // one is thrown on instead of being tried again unchanged.
                    foreach (var entry in ex.Entries)
                        if (entry.State != EntityState.Added) entry.Reload();
                        else throw;
                }


                catch (DbEntityValidationException ex) //chek podstawowych zasad np. czy jakiś obiekt nie ma nulla w kolumnie która nie może mieć null
                {
                    // Flattens the errors of all entities into one list, so two failing fields
                    // give the prefix followed by "a; b". The new exception still carries the
                    // original error collection.
                    var validationErrors = ex.EntityValidationErrors
                                              .SelectMany(x => x.ValidationErrors)
                                              .Select(x => x.ErrorMessage);

                    string fullErrorMessage = string.Join("; ", validationErrors);

                    string exceptionMessage = "Błędy walidacji: " + fullErrorMessage;

                    throw new DbEntityValidationException(exceptionMessage, ex.EntityValidationErrors);
                }


            } while (saveFailed);
        }

    }
}
