/*
 * Runs the UI tests on one shared STA thread and reaches into the forms through reflection. Run
 * queues each test body on that thread and rethrows its failure. Start shows a main window, and
 * Get, Call and Click read private fields and invoke private handlers. Disk, Folder and File build
 * sample data, which Add puts into the list. Answer runs an action while a 50 ms timer answers
 * each modal form the action opens and collects their captions and texts. Test parallelization is
 * turned off for the assembly, so one body runs at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using dlmp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    /// <summary>
    /// FormMain をプログラムと同じように起動し、非公開のハンドラを呼び、モーダル ダイアログに答える補助です。
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Covers public and non-public instance members. Static members are not found.
        /// </summary>
        private const BindingFlags all = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// The work queue for the UI thread: tests add bodies, and the loop on the thread takes
        /// them in order.
        /// </summary>
        private static readonly System.Collections.Concurrent.BlockingCollection<Action> bodies = new System.Collections.Concurrent.BlockingCollection<Action>();

        static Ui()
        {
            // The thread lives for the whole run. As a background thread it does not keep the
            // process alive, and STA is required by WinForms for common dialogs and drag-and-drop
            // data.
            var thread = new Thread(() =>
            {
                foreach (var body in bodies.GetConsumingEnumerable())
                {
                    body();
                }
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// 本体を全テストで共通の STA スレッドで実行し、例外をテストへ返します。
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                bodies.Add(() =>
                {
                    try
                    {
                        body();
                    }
                    catch (Exception ex)
                    {
                        // The exception is caught on the UI thread so that the loop keeps serving
                        // later tests. The test thread rethrows it with the original stack trace
                        // in the message.
                        error = ex;
                    }
                    // Set runs after the catch, so the wait ends on both success and failure.
                    done.Set();
                });
                // A body stuck in a modal loop fails the test after two minutes instead of hanging
                // it.
                Assert.True(done.Wait(TimeSpan.FromMinutes(2)), "UI スレッドが応答しません");
            }
            if (error != null)
            {
                throw new Exception(error.ToString());
            }
        }

        /// <summary>
        /// メイン ウィンドウを表示し、Load を実行します。
        /// </summary>
        public static FormMain Start()
        {
            var form = new FormMain();
            form.Show();
            // DoEvents processes the messages queued by Show, so Load has run before the sound
            // item is turned off and the form is returned.
            Application.DoEvents();
            Get<ToolStripMenuItem>(form, "toolStripMenuItemSound").Checked = false;
            return form;
        }

        /// <summary>
        /// 基本フォルダ直下に items を持つディスクを作ります。
        /// </summary>
        public static DISK Disk(string name, DateTime time, params FILESYSTEM[] items)
        {
            // With these values, capacity is 3 << 20 = 3145728 bytes, used is 1536 and free is 1
            // << 20 = 1048576. All four times equal time, and the root is a folder named with a
            // single backslash.
            return new DISK { Name = name, Type = "テスト", Capacity = 3 << 20, UsingSize = 1536, BlankSize = 1 << 20, Directories = 1, CreationTime = time, LastWriteTime = time, LastAccessTime = time, AddedTime = time, Root = Folder("\\", time, items) };
        }

        public static DIRECTORY Folder(string name, DateTime time, params FILESYSTEM[] items)
        {
            // items is split by type, keeping order: DIRECTORY entries become subfolders and FILE
            // entries become files. Other FILESYSTEM types are dropped.
            return new DIRECTORY { Name = name, CreationTime = time, LastWriteTime = time, LastAccessTime = time, Directories = items.OfType<DIRECTORY>().ToList(), Files = items.OfType<FILE>().ToList() };
        }

        public static FILE File(string name, long size, DateTime time)
        {
            // The extension includes the dot, for example .TXT for Report.TXT.
            return new FILE { Name = name, Extension = System.IO.Path.GetExtension(name), Size = size, CreationTime = time, LastWriteTime = time, LastAccessTime = time };
        }

        /// <summary>
        /// FormMain が読み込みやインポートで行うのと同じく、ディスクをリストへ追加します。
        /// </summary>
        public static DiskListView Add(FormMain main, params DISK[] disks)
        {
            var view = Get<DiskListView>(main, "diskListView");
            view.Add(disks.ToList(), false, false, null);
            return view;
        }

        public static string Status(FormMain main)
        {
            // Joins the first two status strip items with a slash, so asserts can match either
            // part of the message.
            return Get<StatusStrip>(main, "statusStrip").Items[0].Text + " / " + Get<StatusStrip>(main, "statusStrip").Items[1].Text;
        }

        public static T Get<T>(object target, string name)
        {
            var type = target.GetType();
            // Walks up the base types until one declares the field, because private fields of a
            // base class are not returned for the derived type. A name found nowhere ends with a
            // null type, and the call then throws.
            while (type.GetField(name, all) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(name, all).GetValue(target);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // Picks the first method with this name and parameter count. Overloads with equal
            // counts are not told apart, and no match throws from First.
            var method = target.GetType().GetMethods(all).First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the handler's own exception with its stack trace instead of the
                // reflection wrapper. The bare throw after it is never reached.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// メニューやボタンのクリック ハンドラを呼びます。
        /// </summary>
        public static void Click(object target, string handler)
        {
            // Passes a null sender and empty arguments, the pair every click handler takes.
            Call(target, handler, null, EventArgs.Empty);
        }

        /// <summary>
        /// act の実行中に開くモーダル フォームへ、順に answers で答えます。DialogResult はそのまま、
        /// 文字列はファイル ダイアログのファイル名、Action&lt;Form&gt; はフォームの操作です。
        /// </summary>
        /// <returns>答えたフォームの "キャプション: 本文" の一覧。</returns>
        public static List<string> Answer(Action act, params object[] answers)
        {
            var texts = new List<string>();
            var queue = new Queue<object>(answers);
            // Remembers forms already answered, so each open modal form gets exactly one answer
            // per appearance.
            var answered = new HashSet<Form>();
            // A WinForms timer ticks on this thread, and the modal loops inside act pump its
            // messages, so answers arrive while act is blocked.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                var open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                // Forms that closed are dropped from answered, so a later showing of the same
                // instance is answered again.
                answered.RemoveWhere(f => !open.Contains(f));
                foreach (var form in open)
                {
                    // Only modal forms are handled. The scan dialog is skipped and receives no
                    // answer.
                    if (!form.Modal || form is FormScanDialog || !answered.Add(form))
                    {
                        continue;
                    }
                    var text = form.GetType().GetField("msgbox_text", all);
                    // Forms with a msgbox_text field add its value after the caption. Other forms
                    // add only their caption.
                    texts.Add(form.Text + (text != null ? ": " + text.GetValue(form) : string.Empty));
                    // Once the answers run out, Cancel is given, so unexpected forms still close.
                    var answer = queue.Count > 0 ? queue.Dequeue() : DialogResult.Cancel;
                    if (answer is string)
                    {
                        // A string is typed into the file dialog form's name box and confirmed
                        // with its open or save button. The owner field leads from the form to its
                        // FileDialog.
                        var dialog = Get<FileDialog>(form, "owner");
                        Get<ComboBox>(dialog, "fileNameComboBox").Text = (string)answer;
                        Get<Button>(dialog, "openSaveButton").PerformClick();
                    }
                    else if (answer is Action<Form>)
                    {
                        // 操作がモーダル ボックスを開いても、タイマーが止まらないように後で実行します。
                        form.BeginInvoke((Action<Form>)answer, form);
                    }
                    else
                    {
                        // Setting DialogResult closes the modal form with that result.
                        form.DialogResult = (DialogResult)answer;
                    }
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                // The timer runs only while act runs. Disposing it in finally stops the answering
                // even when act throws.
                timer.Dispose();
            }
            return texts;
        }
    }
}
