/*
 * Base for getters that put a list of long ids into SQL text at an {IN_CLAUSE} marker. Both
 * helpers split the ids into groups of at most MAX_IN_CLAUSE_SIZE, joined by OR for IN and by AND
 * for NOT IN, so the whole condition means the same as one list. A list that IsNotNullOrEmpty
 * rejects becomes a constant condition: false for IN and true for NOT IN.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Inventec.Core;
using Inventec.Backend.MANAGER;
using Inventec.Common.Repository;
using RALNONO.MANAGER.Core;
using RALNONO.EFMODEL.DataModels;

namespace RALNONO.MANAGER.Base
{
    public abstract class GetBase : BusinessBase
    {
        protected const int MAX_IN_CLAUSE_SIZE = 1000;
        protected const string IN_ANCHOR = "{IN_CLAUSE}";

        protected GetBase() : base() { }
        protected GetBase(CommonParam paramGet) : base(paramGet) { }

        protected string AddInClause(List<long> elements, string query, string property)
        {
            string inValues;

            if (this.IsNotNullOrEmpty(elements))
            {
                inValues = "(" + property + " IN (";
                // Values are taken from last to first. For ids [5,6,7] and property ID, the loop
                // builds "(ID IN (7,6,5," and the trim below turns it into "(ID IN (7,6,5))".
                int i = elements.Count, count = 0;
                do
                {
                    i--;
                    // The 1000th value closes its group. With 1001 ids the text becomes "(ID IN
                    // (...) OR ID IN (x))".
                    if (++count == MAX_IN_CLAUSE_SIZE)
                    {
                        inValues += elements[i] + ")";
                        if (i > 0) inValues += " OR " + property + " IN (";
                        count = 0;
                    }
                    else inValues += elements[i] + ",";
                }
                while (i > 0);
                inValues = inValues.Substring(0, inValues.Length - 1) + "))";
            }
            else inValues = " 1 = 0 ";

            // Replace fills every occurrence of the marker, not only the first.
            return query.Replace(IN_ANCHOR, inValues);
        }

        protected string AddNotInClause(List<long> elements, string query, string property)
        {
            string inValues;

            if (this.IsNotNullOrEmpty(elements))
            {
                inValues = "(" + property + " NOT IN (";
                int i = elements.Count, count = 0;
                do
                {
                    i--;
                    if (++count == MAX_IN_CLAUSE_SIZE)
                    {
                        inValues += elements[i] + ")";
                        if (i > 0) inValues += " AND " + property + " NOT IN (";
                        count = 0;
                    }
                    else inValues += elements[i] + ",";
                }
                while (i > 0);
                inValues = inValues.Substring(0, inValues.Length - 1) + "))";
            }
            else inValues = " 1 = 1 ";

            return query.Replace(IN_ANCHOR, inValues);
        }
    }
}
