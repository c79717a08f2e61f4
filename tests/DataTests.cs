namespace DATA.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using Microsoft.Data.Sqlite;
    using Xunit;

    /// <summary>
    /// One class, so the tests run one after another on one database made from schema.sql.
    /// </summary>
    public class DataTests
    {
        static DataTests()
        {
            using (var db = new cyvovex_DbContextNew1())
            {
                File.Delete(new SqliteConnectionStringBuilder(db.Database.Connection.ConnectionString).DataSource);
                db.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
            }
        }

        [Fact]
        public void ContextSavesAndReadsAnEmployee()
        {
            var employee = new Employee { employee_name = "Dana", employee_startDate = new DateTime(2024, 3, 1), isActive = true };
            using (var db = new cyvovex_DbContextNew1())
            {
                db.Employee.Add(employee);
                db.SaveChanges();
            }
            using (var db = new cyvovex_DbContextNew1())
            {
                var read = db.Employee.Single(e => e.employee_id == employee.employee_id);
                Assert.Equal(("Dana", new DateTime(2024, 3, 1), true), (read.employee_name, read.employee_startDate.Value, read.isActive.Value));
            }
        }
    }
}
