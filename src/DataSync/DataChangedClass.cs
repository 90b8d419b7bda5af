/*
 * Wraps a single list of strings that name tables.
 */
using System.Collections.Generic;

namespace quaviVio.DataSync
{
    public class DataChangedClass
    {
        public List<string> tables { get; set; }
    }
}
