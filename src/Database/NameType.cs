using System.Data.SQLite; namespace quaviVio.Database { public enum NameType { User = 0, Client, Time, Expense, Reference, Abbreviation } }
