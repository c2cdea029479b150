/*
 * Gives FormLoader a config that maps form type 13 to this assembly's TestFormBuilder, asks it for
 * a Create form, and checks that a TestForm comes back. TestFormBuilder and TestForm do nothing
 * beyond what the loader needs to build and return a form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DALDATIX.DataManager.Common.Enums;
using DALDATIX.DataManager.Common.Interfaces.Objects;
using DALDATIX.FormManager;
using DALDATIX.FormWorkerInterfaces.Enums;
using DALDATIX.FormWorkerInterfaces.FormBuilder;
using DALDATIX.FormWorkerInterfaces.Helper;
using DALDATIX.FormWorkerInterfaces.Interfaces;
using Xunit;

namespace Common.Tests
{
    // A form-worker plug-in: FormLoader loads this test assembly by the file name its config gives.
    public class TestFormBuilder : BaseFormBuilder
    {
        /// <summary>
        /// Create and Load both return a new TestForm, so the test gets the type it checks for
        /// whichever path the loader calls.
        /// </summary>
        public override ISDFOForm Create() { return new TestForm(); }
        public override ISDFOForm Load() { return new TestForm(); }
    }

    public class TestForm : ISDFOForm
    {
        public Form MdiParent { get; set; }
        public bool IsDisposed { get { return false; } }
        /// <summary>
        /// Declared only to satisfy ISDFOForm; nothing raises it.
        /// </summary>
        public event FormFillCompleteEventHandler FormFillComplete;
        public void Show() { }
        public void Close() { }
        public void SetPermissions(ModuleRole role, string moduleName) { }
    }

    public class FormLoaderTests
    {
        [Fact]
        public void LoadsTheFormWorkerRegisteredForTheFormType()
        {
            // FormLoader reads its config and plug-ins beside its own file (CodeBase; the runner shadow-copies).
            var folder = Path.GetDirectoryName(new Uri(typeof(FormLoader).Assembly.CodeBase).LocalPath);
            // The file is written beside FormLoader's own assembly, replacing any config already
            // there. Forms is empty, so only the Defaults entry can supply the worker.
            File.WriteAllText(Path.Combine(folder, "FormManagerConfig.xml"),
                "<FormManagerConfig><Forms/><Defaults><Default><FormType>13</FormType>" +
                "<DLLVersion>0F8FAD5B-D9CB-469F-A165-70867728950E</DLLVersion><DllName>Common.Tests.dll</DllName>" +
                "<DLLNamespace>Common.Tests.TestFormBuilder</DLLNamespace></Default></Defaults></FormManagerConfig>");

            // The cast to IUser picks the overload that takes a user. The test passes null for
            // every argument except the form type.
            var form = new FormLoader().GetForm(null, null, (IUser)null, DALDATIXFormType.Create);

            // Full names are compared because the loader reads the worker from its file, so its
            // TestForm type may not be the same Type object as the one referenced here.
            Assert.Equal(typeof(TestForm).FullName, form.GetType().FullName);
        }
    }
}
