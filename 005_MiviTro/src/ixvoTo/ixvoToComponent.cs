using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MiviTro.Generics;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.Utilities;
using MiviTro.Professional.ComponentWrapper;
using MiviTro.Serialize;

namespace ixvoTo
{
    /// <summary>
    /// COM Component of ixvoTo sub-library that provides methods to handle IFC documents.
    /// </summary>
    [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Assert, Name = "FullTrust")]
    [ToolboxBitmap(typeof(MiviTro.Professional.Resources.toolboximage), "ixvoToComponent")]
    public sealed class ixvoToComponent :Component, IvdIFCComponent
    {
        private License license;
        private System.ComponentModel.IContainer components;
        internal ProgressMeter mProgressMeter = new ProgressMeter();
        /// <summary>
        /// Default constructor
        /// </summary>
        public ixvoToComponent()
        {
            // The calling assembly is passed for licence checks, so this must be called directly
            // from the client code.
            license = MiviTro.Professional.Components.LicManager.Validate(typeof(ixvoToComponent), this, System.Reflection.Assembly.GetCallingAssembly()) as License;
            InitializeComponent();
        }
        /// <summary>
        /// Call this constructor to create an instance of this class.
        /// </summary>
        /// <param name="container">Parameter defines the IContainer object</param>
        public ixvoToComponent(System.ComponentModel.IContainer container)
        {
            if (container != null)
                container.Add(this);
            license = MiviTro.Professional.Components.LicManager.Validate(typeof(ixvoToComponent), this, System.Reflection.Assembly.GetCallingAssembly()) as License;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Gets or sets the MeterProgress of the current object
        /// </summary>
        public MiviTro.Professional.Utilities.ProgressMeter MeterProgress
        {
            get { return mProgressMeter; }
            set { mProgressMeter = value; }
        }
        /// <summary>
        /// Create a new empty ixvoToDocument.
        /// </summary>
        /// <returns>The newly created document.</returns>
        public ixvoToDocument New(LengthUnits lengthUnits = LengthUnits.Millimetre)
        {
            return new ixvoToDocument(lengthUnits);
        }

        /// <summary>
        /// Warns when no licence is present. A dialog is shown only in an interactive session;
        /// otherwise a document error is raised instead.
        /// </summary>
        private void tevl(ixvoToDocument ifcDocument)
        {
            string msgEvl = "This program uses an unauthorized version of MiviTro Component.\n" +
                                   "This version is limited only for trial.";

            if (!MiviTro.Professional.Components.LicManager.IsLicensed(typeof(ixvoToComponent)))
            {
                if (Environment.UserInteractive)
                    MessageBox.Show(msgEvl, "MiviTro Components", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                else
                    ifcDocument.Document.RaiseGenericError("IFC Evaluation Limited", msgEvl);
            }
        }
        /// <summary>
        /// Opens an IFC document from a disk file.
        /// </summary>
        /// <param name="filename">The IFC document to open.</param>
        /// <returns>The document object that represent the data and layout of the opened file.</returns>
        /// <example>This sample open an IFC document.
        /// <code>
        /// dc = IXVOTO.Open(System.IO.Path.Combine(Util.GetDataDir(), "test.ifcxml"));
        /// </code>
        /// </example>
        public ixvoToDocument Open(string filename)
        {
            ixvoToDocument ifcDocument = New();
            // The trial check runs before opening, on the new empty document.
            tevl(ifcDocument);
            // The progress meter and error handler are only attached while opening, and the
            // previous meter is restored afterwards.
            var cMeter = ifcDocument.Document.InternalSetMeterProgress(mProgressMeter);
            ifcDocument.Document.GenericError += Document_GenericError;
            bool bOpen = false;
            // Exceptions are swallowed; any failure makes the method return null.
            try
            {
                bOpen = ifcDocument.Open(filename);
            }
            catch
            {
            }
            // Unsubscribing prevents the document from holding a reference to this component after
            // the call.
            ifcDocument.Document.GenericError -= Document_GenericError;
            ifcDocument.Document.InternalSetMeterProgress(cMeter);

            if (!bOpen)
                return null;

            return ifcDocument;
        }

        void Document_GenericError([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object sender, string Membername, string errormessage)
        {
            if (GenericError != null)
                GenericError(sender, Membername, errormessage);
        }
        /// <summary>
        /// Defines the MiviTro.Professional.vdObjects.vdDocument.GenericErrorEventHandler that is raised if an error occured when trying to save or open a IFC document.
        /// </summary>
        public event MiviTro.Professional.vdObjects.vdDocument.GenericErrorEventHandler GenericError;

      
        /// <summary>
        /// Saves a document to disk.
        /// </summary>
        /// <param name="ifcDocument">The ixvoToDocument to save.</param>
        /// <param name="filename">The file name to save the document to.</param>
        /// <param name="exportprops">Define the exporting properties</param>
        /// <returns>"True" if the file is saved.</returns>
        /// <example>This sample save a IFC document.
        /// <code>
        ///dc.Save(System.IO.Path.Combine(Util.GetDataDir(), "test.ifcxml"));
        ///</code>
        /// </example>
        public bool Save(ixvoToDocument ifcDocument, string filename, ixvoToExportProperties exportprops = null)
        {
            tevl(ifcDocument);
            var cMeter = ifcDocument.Document.InternalSetMeterProgress(mProgressMeter);
            ifcDocument.Document.GenericError += Document_GenericError;
            bool bSave = false;
            // Any exception during saving makes the method return false.
            try
            {
                bSave = ifcDocument.Save(filename, exportprops);
            }
            catch
            {
            }
            ifcDocument.Document.GenericError -= Document_GenericError;
            ifcDocument.Document.InternalSetMeterProgress(cMeter);
            return bSave;
        }



        /// <summary>
        /// Call this method to check if the specified file has IFC extension (ifc)
        /// </summary>
        /// <param name="fileName">Parameter defines the file name</param>
        /// <returns>true is yes, false if not</returns>
        public static bool IsIFCExtension(string fileName)
        {
            return MiviTro.Serialize.Activator.IsExtensionOf(fileName, ".ifc")
               ||
               MiviTro.Serialize.Activator.IsExtensionOf(fileName, ".ifcxml")
               ||
              MiviTro.Serialize.Activator.IsExtensionOf(fileName, ".ifczip");
        }

        /// <summary>
        /// Returns dialog filter string for open file operations in IFC format
        /// </summary>
        public static string DefaultOpenDialogFilter
        {
            get
            {
                string osfiledialogfilter = "IFC Document(*.ifc;*.ifcxml;*.ifczip) |*.ifc;*.ifcxml;*.ifczip|";
                return osfiledialogfilter;
            }
        }
        
        /// <summary>
        /// Returns dialog filter string for save file operations in IFC format
        /// </summary>
        public static string DefaultSaveDialogFilter(out string filterVersion)
        {
            string osfiledialogfilter =
                "IFC 4 Document(*.ifc) |*.ifc|" +
                "IFC 4 Zip Document(*.ifczip) |*.ifczip|" +
                "IFC 4 XML Document(*.ifcxml) |*.ifcxml|" +
                "IFC 2x3 Document(*.ifc) |*.ifc|" +
                "IFC 2x3 Zip Document(*.ifczip) |*.ifczip|" +
                "IFC 2x3 XML Document(*.ifcxml) |*.ifcxml|";
            // The tokens separated by '?' line up with the six filter entries in order; the
            // leading '?' keeps the first token at the first position.
            filterVersion = "?IFC4?IFC4?IFC4?IFC3?IFC3?IFC3";
            return osfiledialogfilter;
        }

        #region Disposed Members
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            // The licence is disposed whether or not disposing is true, and is set to null so a
            // second Dispose does nothing.
            if (license != null)
            {
                license.Dispose();
                license = null;
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
