using System; using System.Collections.Generic; using System.Drawing; using System.Windows.Forms; namespace quaviVio.Managers { public enum SecurityLevel { Standard = 0, High, Maximum } }
