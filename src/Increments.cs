using System.Collections.Generic; using System.ComponentModel; namespace quaviVio { public enum Increment : byte { Seconds = 0, Min1, Min5, Min6, Min10, Min15, Hour } }
