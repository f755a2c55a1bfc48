/*
 * User control holding a tree of controllers with Select and Cancel buttons. It has no behavior of
 * its own: it exposes the three controls through read-only properties, so the hosting code fills
 * the tree and attaches the click handlers. Layout and texts come from InitializeComponent and the
 * control's resources.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace FenvoDor.ViewClasses
{

    public class ControllerTreeView : UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        private TreeView treeViewControllers;
        private Button buttonSelect;
        private Button buttonCancel;

        public ControllerTreeView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each getter returns the same designer-created instance every time, so state set on it by
        /// the host persists.
        /// </summary>
        public TreeView GetTreeView => treeViewControllers;

        public Button GetSelectButton => buttonSelect;

        public Button GetCancelButton => buttonCancel;


        #region IDisposable implementation


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ControllerTreeView));
            treeViewControllers = new TreeView();
            buttonSelect = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            // 
            // treeViewControllers
            // 
            resources.ApplyResources(treeViewControllers, "treeViewControllers");
            treeViewControllers.Name = "treeViewControllers";
            // 
            // buttonSelect
            // 
            resources.ApplyResources(buttonSelect, "buttonSelect");
            buttonSelect.Name = "buttonSelect";
            buttonSelect.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            // 
            // ControllerTreeView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(buttonCancel);
            Controls.Add(buttonSelect);
            Controls.Add(treeViewControllers);
            Name = "ControllerTreeView";
            ResumeLayout(false);
        }
        #endregion

    }
}
