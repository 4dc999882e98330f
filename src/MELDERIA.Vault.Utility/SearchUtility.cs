/*
 * Lazily streams every result of a paged Vault web-service search as one sequence. The caller's
 * delegate receives an Arguments object carrying the previous page's bookmark and status, runs the
 * search, and records the new page through RegisterSearchMethodResults before returning it. Paging
 * stops when the running count reaches the status's TotalHits, a page comes back empty, or an
 * optional validator rejects a page's status. The validator null check runs at call time, while
 * the other argument checks run only when enumeration starts.
 */
using System;
using System.Collections.Generic;
using Autodesk.Connectivity.WebServices;

namespace MELDERIA.Vault.Utility {
    public static class SearchUtility {
        public class Arguments<T> {
            internal Arguments() {
                Bookmark = string.Empty;
                Status = null;
                // The first delegate call sees an empty bookmark, null status and no entities.
                Entities = new T[0];
            }

            public string Bookmark { get; private set; }
            public T[] Entities { get; private set; }
            public SrchStatus Status { get; private set; }

            public Arguments<T> RegisterSearchMethodResults(
                T[] entities, string bookmark, SrchStatus status) {

                Bookmark = bookmark;
                // Status must be set because the paging loop reads its TotalHits.
                Status = status ?? throw new ArgumentNullException(nameof(status));
                // A null page becomes empty, which ends the enumeration.
                Entities = entities ?? new T[0];
                return this;
            }
        }

        public static IEnumerable<TResult> EnumeratePagedSearch<TService, TResult>(
            TService service,
            Func<TService, Arguments<TResult>, Arguments<TResult>> webServiceMethodFunc,
            Func<SrchStatus, bool> validateSearchStatusFunc) {
            if (validateSearchStatusFunc == null) {
                throw new ArgumentNullException(nameof(validateSearchStatusFunc));
            }
            return EnumeratePagedSearchImpl(service, webServiceMethodFunc, validateSearchStatusFunc);
        }

        public static IEnumerable<TResult> EnumeratePagedSearch<TService, TResult>(
            TService service,
            Func<TService, Arguments<TResult>, Arguments<TResult>> webServiceMethodFunc) {

            // Without a validator, every page's status is accepted.
            return EnumeratePagedSearchImpl(service, webServiceMethodFunc, null);
        }

        private static IEnumerable<TResult> EnumeratePagedSearchImpl<TService, TResult>(
          TService service,
          Func<TService, Arguments<TResult>, Arguments<TResult>> webServiceMethodFunc,
          Func<SrchStatus, bool> validateSearchStatusFunc) {
            // Check parameters.
            if (service == null) throw new ArgumentNullException(nameof(service));
            if (webServiceMethodFunc == null) throw new ArgumentNullException(nameof(webServiceMethodFunc));

            int count = 0;
            var args = new Arguments<TResult>();
            // Null status means no page has been fetched yet. With TotalHits 250 and pages of 100,
            // count goes 100, 200, 300, so the loop stops after the third page.
            while (args.Status == null || count < args.Status.TotalHits) {
                // Execute the web service method and get the results.
                var nextArgs = webServiceMethodFunc(service, args);

                if (nextArgs.Entities.Length > 0) {
                    // Validate the SrchStatus object.
                    if ((validateSearchStatusFunc != null) && (!validateSearchStatusFunc(nextArgs.Status))) {
                        // A rejected status ends the sequence without yielding that page.
                        yield break;
                    }

                    // Add to the running total.
                    count += nextArgs.Entities.Length;

                    // Return the results.
                    foreach (var entity in nextArgs.Entities) {
                        yield return entity;
                    }
                } else { // No more entities found.
                    yield break;
                }
            }
        }
    }
}
