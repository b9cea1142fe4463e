using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Nokia.CareSuite.PlugIns.OmsiHardwareTest.Controls;
using Nokia.CareSuite.UI.Controls.Dialogs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Nokia.CareSuite.PlugIns.OmsiHardwareTest.Tests
{
    /// <summary>
    /// Helpers that drive the real forms on the test's thread.
    /// </summary>
    internal static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }

            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Moves the cursor onto the play button of the row and presses and releases it there.
        /// </summary>
        public static void ClickPlay(TestGrid grid, int row)
        {
            var dataGrid = Field<DataGridView>(grid, "testDataGrid");
            DataGridViewCell cell = dataGrid.Rows[row].Cells[1];
            Rectangle cellArea = dataGrid.GetCellDisplayRectangle(1, row, true);
            Rectangle content = cell.ContentBounds;
            Cursor.Position = dataGrid.PointToScreen(new Point(cellArea.X + content.X + (content.Width / 2), cellArea.Y + content.Y + (content.Height / 2)));
            var args = new DataGridViewCellMouseEventArgs(1, row, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            foreach (string handler in new[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
            {
                cell.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cell, new object[] { args });
            }
        }
    }

    /// <summary>
    /// Steps run one a timer tick on the UI thread, so they also run inside the modal loops that
    /// earlier steps open; a step that returns false is tried again on the next tick.
    /// </summary>
    internal sealed class Script
    {
        private readonly List<Func<bool>> steps = new List<Func<bool>>();

        public Script Then(Func<bool> step)
        {
            this.steps.Add(step);
            return this;
        }

        public Script Then(Action step)
        {
            return this.Then(() => { step(); return true; });
        }

        /// <summary>
        /// Runs trigger, which may block in a modal loop, until every step is done; past the time
        /// limit or on a failed step, closes every dialog and fails.
        /// </summary>
        public void Run(Action trigger)
        {
            Exception failure = null;
            bool posted = false;
            DateTime deadline = DateTime.UtcNow.AddSeconds(20);
            using (var context = new WindowsFormsSynchronizationContext())
            using (var timer = new Timer { Interval = 50 })
            {
                // A step is posted rather than run in the tick, since a timer does not tick again
                // while its own tick runs, not even inside a modal loop that the step opens.
                timer.Tick += (sender, e) =>
                {
                    if (failure == null && DateTime.UtcNow > deadline)
                    {
                        failure = new TimeoutException("Still waiting at the time limit.");
                        CloseDialogs();
                    }

                    if (failure != null || posted || this.steps.Count == 0)
                    {
                        return;
                    }

                    Func<bool> step = this.steps[0];
                    this.steps.RemoveAt(0);
                    posted = true;
                    context.Post(
                        state =>
                        {
                            posted = false;
                            try
                            {
                                if (!step())
                                {
                                    this.steps.Insert(0, step);
                                }
                            }
                            catch (Exception ex)
                            {
                                failure = failure ?? ex;
                                CloseDialogs();
                            }
                        },
                        null);
                };
                timer.Start();
                trigger();
                while ((this.steps.Count > 0 || posted) && failure == null)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
            }

            if (failure != null)
            {
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        private static void CloseDialogs()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (form is WorkerDialog)
                {
                    ((WorkerDialog)form).CloseWorkerDialog();
                }
                else if (form.Modal)
                {
                    form.DialogResult = DialogResult.Cancel;
                }
            }
        }
    }
}
