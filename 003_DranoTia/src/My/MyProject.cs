using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.ApplicationServices;

namespace DranoTia.My
{
    /// <summary>
    /// Visual Basic's My objects: the application and the default form instances.
    /// </summary>
    internal static class MyProject
    {
        private static readonly MyApplication m_Application = new MyApplication();
        private static readonly MyForms m_Forms = new MyForms();

        internal static MyApplication Application
        {
            get { return m_Application; }
        }

        internal static MyForms Forms
        {
            get { return m_Forms; }
        }

        /// <summary>
        /// One instance of each form, made on first use and made anew once disposed.
        /// </summary>
        internal sealed class MyForms
        {
            private Form1 m_Form1;
            private Form2 m_Form2;

            public Form1 Form1
            {
                get { return Create(ref m_Form1); }
            }

            public Form2 Form2
            {
                get { return Create(ref m_Form2); }
            }

            /// <summary>
            /// Takes the field by ref, so a new instance replaces it and later reads return that
            /// same one.
            /// </summary>
            private static T Create<T>(ref T instance) where T : Form, new()
            {
                // A closed form is disposed, and this check keeps the dead instance from being
                // handed out again.
                if (instance == null || instance.IsDisposed)
                {
                    instance = new T();
                }
                return instance;
            }
        }
    }

    internal sealed class MyApplication : WindowsFormsApplicationBase
    {
        public MyApplication()
        {
            EnableVisualStyles = true;
            // My.Settings are written back when the application shuts down, so changed settings
            // last to the next start.
            SaveMySettingsOnExit = true;
        }

        protected override void OnCreateMainForm()
        {
            // Taken through Forms, so the main form and MyProject.Forms.Form1 are one instance
            // until it is disposed.
            MainForm = MyProject.Forms.Form1;
        }

        [STAThread]
        internal static void Main(string[] args)
        {
            // Must come before Run, which creates the first window.
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            MyProject.Application.Run(args);
        }
    }
}
