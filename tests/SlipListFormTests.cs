using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Xunit;
using quaviVio.DataModel;
using quaviVio.Managers;

namespace quaviVio.Tests
{
    /// <summary>
    /// The slip list inside an MDI window, driven through its own handlers.
    /// </summary>
    public class SlipListFormTests : TestDatabase, IDisposable
    {
        private readonly Form mainForm = new Form { IsMdiContainer = true };
        private SlipListForm form;
        private readonly PostedContext context = new PostedContext();

        /// <summary>
        /// Keeps what the background tally posts back until the test's thread runs it.
        /// </summary>
        private class PostedContext : System.Threading.SynchronizationContext
        {
            public readonly System.Collections.Concurrent.ConcurrentQueue<Action> posted = new System.Collections.Concurrent.ConcurrentQueue<Action>();

            public override void Post(System.Threading.SendOrPostCallback callback, object state)
            {
                posted.Enqueue(() => callback(state));
            }
        }

        public SlipListFormTests()
        {
            AddUser(1, "Ann", "60");
            AddUser(2, "Bob", "100");
            AddSlip(1, DateTime.Today, 3600);
            AddSlip(2, DateTime.Today.AddDays(-3), 1800);
            AddSlip(1, DateTime.Today.AddDays(-1), 0, s => { s.IsExpense = true; s.Quantity = 2; s.Price = 5; s.BillingStatus = 2; });
            // The tally reports back through this thread's context, which WaitForTotals runs; Mono's
            // own would post to the thread that first made a control, maybe another test's.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            ScaleManager.Manager.SetupScaling(mainForm);
            form = new SlipListForm { MdiParent = mainForm };
            mainForm.Show();
            form.Show();
            WaitForTotals("3");
        }

        public void Dispose()
        {
            form.Close();
            mainForm.Dispose();
            WindowsFormsSynchronizationContext.AutoInstall = true;
        }

        private T Field<T>(string name)
        {
            return (T)typeof(SlipListForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private object Call(string name, params object[] arguments)
        {
            return typeof(SlipListForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, arguments);
        }

        /// <summary>
        /// Runs what the tallies post back until the count shows and no tally is running; a
        /// finished tally may start another, as a retry does.
        /// </summary>
        private void WaitForTotals(string count)
        {
            var label = Field<Label>("totalSlipsLabel");
            for (int i = 0; i < 200 && (label.Text != count || Field<AbortableBackgroundWorker>("backgroundWorker")?.IsBusy == true); i++)
            {
                Action action;
                while (context.posted.TryDequeue(out action))
                    action();
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Assert.Equal(count, label.Text);
        }

        [Fact]
        public void ListShowsTheSlipsOfTheChosenTypeWithTheirTotals()
        {
            var listView = Field<FastObjectListView>("listView");
            Assert.Equal(3, listView.GetItemCount());
            Assert.Equal("1.50", Field<Label>("totalHoursLabel").Text);

            Field<RadioButton>("expenseRadioButton").Checked = true;
            WaitForTotals("1");
            Assert.Equal(10m, ((SlipDataClass)listView.Objects.Cast<object>().Single()).Value());
            // A time slip saved meanwhile stays out of the expense list.
            database.dataChanged("SLIP", new List<SlipDataClass> { AddSlip(2, DateTime.Today, 600, s => s.BillingStatus = 2) });
            Assert.Equal(1, listView.GetItemCount());

            Field<RadioButton>("totalBillableRadioButton").Checked = true;
            Assert.Equal("0", Field<Label>("totalSlipsLabel").Text);

            // The Totals choice comes back when the list is opened again.
            Field<RadioButton>("allRadioButton").Checked = true;
            WaitForTotals("2");
            form.Close();
            form = new SlipListForm { MdiParent = mainForm };
            form.Show();
            WaitForTotals("2");
            Assert.True(Field<RadioButton>("totalBillableRadioButton").Checked);
        }

        [Fact]
        public void TallyReplacedWhileItRunsEndsWithTheTotalsOfTheRows()
        {
            var bar = Field<ProgressBar>("totalsProgressBar");
            bar.Maximum = 0;
            MethodInvoker replace = null;
            replace = () =>
            {
                // Waits for the tally's loop, which sets the bar's Maximum to the row count.
                if (bar.Maximum == 0)
                {
                    form.BeginInvoke(replace);
                    return;
                }
                // A slip arriving now reloads the list and starts a new tally, as an upload does.
                database.dataChanged("SLIP", new List<SlipDataClass> { AddSlip(2, DateTime.Today, 3600) });
                // The new tally zeroes the totals before the old loop goes on.
                while (!Field<bool>("updatingTotals"))
                    System.Threading.Thread.Sleep(1);
                System.Threading.Thread.Sleep(50);
            };
            // The panel shows just before the loop starts, with no events handled in between.
            Field<Panel>("totalsProgressPanel").VisibleChanged += (sender, e) =>
            {
                if (bar.Maximum == 0)
                    form.BeginInvoke(replace);
            };
            Call("UpdateTotals");
            WaitForTotals("4");
            Assert.Equal("2.50", Field<Label>("totalHoursLabel").Text);
        }

        [Fact]
        public void LinkedEntryFormSavesAnUnsavedEditAndMovesToTheSelectedSlip()
        {
            var listView = Field<FastObjectListView>("listView");
            var edited = database.AllSlips("USERID == 2").Single();
            edited.ClientID = 2;
            edited.ActivityID = 3;
            var entry = new SlipEntryForm { MdiParent = mainForm };
            entry.Show();
            entry.slip = edited;
            entry.Controls.Find("descTextBox", true).Single().Text = "Edited";

            // The default on-save setting closes the form, but only after its own Save button.
            settings.SlipListLiveLink = true;
            listView.SelectedIndex = listView.Objects.Cast<SlipDataClass>().ToList().FindIndex(s => s.UserID == 1 && !s.IsExpense);

            Assert.False(entry.IsDisposed);
            Assert.Equal(1, entry.slip.UserID);
            Assert.Equal("Edited", database.AllSlips("USERID == 2").Single().Desc);
        }

        [Fact]
        public void ChangedSlipMovesItsHoursAndChargesInTheTotals()
        {
            var changed = database.AllSlips("USERID == 2").Single();
            changed.Time = 7200;
            changed._value = 0;
            database.UpdateTable("SLIP", changed);

            database.dataChanged("SLIP", new List<SlipDataClass> { changed });
            Application.DoEvents();

            // 1 h of Ann at 60 plus 2 h of Bob at 100; the expense is not billable.
            Assert.Equal("3", Field<Label>("totalSlipsLabel").Text);
            Assert.Equal("3.00", Field<Label>("totalHoursLabel").Text);
            Field<RadioButton>("totalBillableRadioButton").Checked = true;
            Assert.Equal("2", Field<Label>("totalSlipsLabel").Text);
        }

        [Fact]
        public void IncludeSlipNeedsEveryColumnFilterToMatch()
        {
            var slip = database.AllSlips("USERID == 1 AND ISEXPENSE == 0").Single();
            Field<OLVColumn>("userColumn").ValuesChosenForFiltering = new List<string> { "Ann" };
            Assert.True((bool)Call("IncludeSlip", slip));

            Field<OLVColumn>("billingStatusColumn").ValuesChosenForFiltering = new List<string> { "Do Not Bill" };
            Assert.False((bool)Call("IncludeSlip", slip));
        }

        [Fact]
        public void DateRangeQueryKeepsBothEndsOfTheRange()
        {
            Field<DateTimePicker>("startDateTimePicker").Value = DateTime.Today.AddDays(-3);
            Field<DateTimePicker>("endDateTimePicker").Value = DateTime.Today.AddDays(-1);
            Field<ComboBox>("filterComboBox").SelectedIndex = 1;

            var slips = database.AllSlips((string)Call("DateRangeQuery"));

            Assert.Equal(new[] { DateTime.Today.AddDays(-3), DateTime.Today.AddDays(-1) }, slips.Select(s => s.Date()).OrderBy(d => d));
        }

        [Fact]
        public void TimerStartsOnTheSelectedTimeSlipUnlessThePeriodIsClosed()
        {
            var listView = Field<FastObjectListView>("listView");
            listView.SelectedIndex = listView.Objects.Cast<SlipDataClass>().ToList().FindIndex(s => s.UserID == 2);

            database.UpdateTable("INFO", new InfoDataClass { RECID = 1, onlyAfter = true, onlyAfterDate = DateTime.Today.AddDays(-2) });
            // The closed period's message box is closed by a timer on its loop.
            var closer = new Timer { Interval = 100 };
            closer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.Modal);
                if (box != null)
                    box.DialogResult = DialogResult.OK;
            };
            closer.Start();
            Call("StartStopTimer");
            closer.Stop();
            Assert.False(database.AllSlips("USERID == 2").Single().TimerOn);

            database.UpdateTable("INFO", new InfoDataClass { RECID = 1 });
            Call("StartStopTimer");
            Assert.True(database.AllSlips("USERID == 2").Single().TimerOn);
        }
    }
}
