/*
 * Provides the motion setup containers and a standalone host for trying them out. Create maps a
 * category to a container, and only the Axis category yields one; the others return null.
 * AxisSetup binds an axis data model to the hardware and asks whether to reset to defaults when
 * the axis type changes between SetHardware calls. It also stores the offline parameter data and
 * the display format as files in the project's motion temp directory. TestStandaloneMotionSetup
 * builds a form with one tab per axis, added shortly after the form is shown, plus an Online
 * checkbox that switches the setup mode of every tab.
 */
using System;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using Solnolia;
using Solnolia.Common.Hardware;
using Solnolia.Common.Workspace;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.ViewModel;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using ProjectContext = Solnolia.Common.Workspace.ProjectContext;

namespace Solnolia.Motion.Setup.Controls
{
    /// <summary>
    /// A control library to create and configure motion resources
    /// </summary>
    public class MotionSetup : SetupBase
    {
        /// <summary>
        /// Selector for Create, where only Axis maps to a container.
        /// </summary>
        public enum Category
        {
            MCGlobal,
            Axis,
            Techno,
            Geo
        }

        public abstract class MotionSetupBase : ModuleSetupBase
        {
            /// <summary>
            /// Static constructor: it reads the embedded MotionSetup.xml configuration once, before
            /// the first instance of a derived setup is created.
            /// </summary>
            static MotionSetupBase()
            {
                SetupContainerBase.ReadXmlConfig(new SetupContainerBase.SetupConfigInfo(Assembly.GetExecutingAssembly(), "MotionSetup.xml", typeof(MotionSetup).Namespace + ".MotionSetup.xml", MotionResources.Strings));
            }

            protected MotionSetupBase(ISetupDataModel dataModel)
                : base(dataModel)
            {
            }

            /// <summary>
            /// The format and temp parameter file methods below return early when the controller
            /// and module do not form a valid combination.
            /// </summary>
            protected override bool IsValidHardwareConfig => MotionUtilities.IsValidCombination(Controller, JetModule);
        }

        public class AxisSetup : MotionSetupBase
        {
            /// <summary>
            /// Taken around the format file and temp parameter file loads and saves of this
            /// instance, so they do not overlap.
            /// </summary>
            private readonly object _fileSyncLock = new object();
            /// <summary>
            /// Guards oldAxisType and the reset prompt in AskForResetToDefaults.
            /// </summary>
            private object syncObj = new object();
            /// <summary>
            /// Axis type recorded by the previous AskForResetToDefaults call.
            /// </summary>
            private string oldAxisType;

            // Needed by gui-designer.
            public AxisSetup()
                : this(AxisSetupDataModel.CreateAxisDataModel())
            {
                
            }

            public AxisSetup(IAxisSetupDataModel dataModel)
                : base(dataModel)
            {
            }

            /// <summary>
            /// Creates the setup context.
            /// </summary>
            protected override ISetupControlContext CreateSetupContext(IJetDataItemGroup itemGroup)
            {
                // The context receives this container as well as the project context, the data
                // model and the item group.
                return new AxisSetupControlContext(ProjectContext, (IAxisSetupDataModel)DataModel, itemGroup, this);
            }

            /// <summary>
            /// Set the axis and controller object for online or offline usage.
            /// </summary>
            /// <param name="setupObject">The setup object.</param>
            /// <param name="projectContext"></param>
            public override void SetHardware(IJetModule setupObject, IProjectContext projectContext)
            {
                // When ShowMotionSetupDotNet is false for the module, the hardware is not set and
                // no reset prompt is shown.
                if (!SetupFactory.ShowMotionSetupDotNet(setupObject))
                {
                    return;
                }

                base.SetHardware(setupObject, projectContext);
                // Called after base.SetHardware, so the axis type compared is read from JetModule
                // as it stands after that call.
                AskForResetToDefaults(projectContext);
            }

            private void AskForResetToDefaults(IProjectContext projectContext)
            {
                lock (syncObj)
                {
                    // First time SetHardware is called oldAxisType is null, we don't want to ask
                    // the user the first time.
                    var newAxisType = Axis?.AxisType;
                    var previousWasNotNull = oldAxisType != null;
                    // Example: null then A gives no prompt, and A then B prompts. A then null
                    // gives no prompt and stores null, so a later B is again treated like a first
                    // call.
                    var axisTypeChanged = previousWasNotNull && newAxisType != null && !Equals(oldAxisType, newAxisType);
                    oldAxisType = newAxisType;

                    if (axisTypeChanged && MessageBox.Show(Properties.Resources.Msg_ResetToDefaultValues,
                            Properties.Resources.Title_ResetToDefaultValues, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        try
                        {
                            // Deletes the offline parameter file in the motion temp directory
                            // before the model reset, so a later LoadTempParameterFile finds
                            // nothing to reload. File.Delete does not throw for a missing file.
                            // Any other failure is only traced, and the reset still runs.
                            var parameterFileName = ParameterFile.GetFileName(projectContext.HardwareConfig.Controller.ControllerType.ID,
                                Axis, ParameterFile.FileTarget.OfflineParameterData);
                            var filename = Path.Combine(projectContext.ProjectConfigMotionTempDir.FullName, parameterFileName);
                            File.Delete(filename);
                        }
                        catch(Exception ex)
                        {
                            Trace.WriteLine(ex.ToString());
                        }

                        (AxisDataModel as AxisSetupDataModel).ResetToDefaultValues();
                    }
                }
            }

            /// <summary>
            /// Gets the title.
            /// </summary>
            protected override string GetTitle()
            {
                return MotionUtilities.ToString(Axis);
            }

            protected override void ConfigureDataModel(IController controller, IJetModule setupObject, int deviceId, ApiReference apiRef)
            {
                // Configures the model first, then sets the API reference, then records the ini
                // path. SetIniFilePath writes into the configured model, so it runs last.
                var ctx = new MotionControlContext(HardwareConfiguration);
                AxisDataModel.Configure(Controller, Axis, deviceId, ctx);
                AxisDataModel.SetApiReference(apiRef);
                SetIniFilePath();
            }

            private void SetIniFilePath()
            {
                try
                {
                    // Only for MC axes: stores the ini file path in the project output directory
                    // into the VIRT.Config.LastDownloadedIniFilePath item. Failures are written to
                    // the console and otherwise ignored.
                    if (AxisDataModel.Axis.Info.IsMC)
                    {
                        var iniName = GetFileName(ParameterFile.FileTarget.IniFile);
                        var iniPath = System.IO.Path.Combine(ProjectContext.ProjectConfigOutputDir.FullName, iniName);
                        var item = AxisDataModel.GetDataItemInfo("VIRT.Config.LastDownloadedIniFilePath");
                        var props = new List<KeyValuePair<IJetDataItemInfo, object>>
                        {
                            new KeyValuePair<IJetDataItemInfo, object>(item, iniPath)
                        };
                        AxisDataModel.SetValues(props, false);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }

            /// <summary>
            /// Enables or disables writing capability of this setup (part).
            /// </summary>
            /// <param name="setupMode">The setup mode.</param>
            public override void SetSetupMode(bool setupMode)
            {
                // Same ShowMotionSetupDotNet gate as in SetHardware, applied to the current Axis.
                if (!SetupFactory.ShowMotionSetupDotNet(Axis))
                {
                    return;
                }

                base.SetSetupMode(setupMode);
            }

            /// <summary>
            /// Both properties use direct casts: a module or model of another type throws
            /// InvalidCastException, while null passes through as null.
            /// </summary>
            private IAxis Axis => (IAxis)JetModule;

            private IAxisSetupDataModel AxisDataModel => (IAxisSetupDataModel)DataModel;

            /// <summary>
            /// Builds the name from the controller type ID, the axis and the target. The same
            /// offline name is used for saving, loading and deleting the temp file.
            /// </summary>
            private string GetFileName(ParameterFile.FileTarget target)
            {
                return ParameterFile.GetFileName(Controller.ControllerType.ID, Axis, target);
            }

            private void LoadParameterFile()
            {
                // Called by LoadTempParameterFile while _fileSyncLock is held.
                var fileName = GetFileName(ParameterFile.FileTarget.OfflineParameterData);
                var fileInfo = new FileInfo(Path.Combine(ProjectContext.ProjectConfigMotionTempDir.FullName, fileName));

                // A file that IsParameterFile rejects for this model is skipped without any trace.
                if (!MotionParameterFile.IsParameterFile(fileInfo, AxisDataModel))
                {
                    return;
                }

                try
                {
                    MotionParameterFile.Load(fileInfo, AxisDataModel, null, false);
                    Trace.TraceInformation("Temp DA-file successfully loaded: " + fileInfo);
                }
                catch
                {
                    // Load errors end here as a warning only; the exception text itself is not
                    // logged.
                    Trace.TraceWarning("Failed to load temp DA-file.");
                }
            }

            public override void LoadFormatFile()
            {
                if (!IsValidHardwareConfig)
                {
                    return;
                }

                if (DataModel == null)
                {
                    return;
                }

                // The file is named after the module. For example, a module named Axis1 uses
                // Format_Axis1.xml in the motion temp directory.
                var path = Path.Combine(ProjectContext.ProjectConfigMotionTempDir.FullName, string.Format("Format_{0}.xml", DataModel.JetModule.Name));
                var module = DataModel.JetModule;

                try
                {
                    lock (_fileSyncLock)
                    {
                        // MotionFormatFile.Get selects the format handler for the module. Any
                        // exception from it or from Load becomes a traced warning.
                        MotionFormatFile.Get(module).Load(path, DataModel);
                    }
                }
                catch (Exception ex)
                {
                    Trace.TraceWarning("Failed to load format file. " + ex);
                }
            }

            public override void SaveFormatFile()
            {
                if (!IsValidHardwareConfig)
                {
                    return;
                }

                if (DataModel == null)
                {
                    return;
                }

                if (DataModel.JetModule == null)
                {
                    return;
                }

                // Same file name as in LoadFormatFile, so a save is read back by the next load.
                var path = Path.Combine(ProjectContext.ProjectConfigMotionTempDir.FullName, string.Format("Format_{0}.xml", DataModel.JetModule.Name));
                var module = DataModel.JetModule;

                try
                {
                    lock (_fileSyncLock)
                    {
                        MotionFormatFile.Get(module).Save(path, DataModel);
                    }
                }
                catch (Exception ex)
                {
                    Trace.TraceWarning("Failed to save format file. " + ex);
                }
            }

            protected override void LoadTempParameterFile()
            {
                // Skipped when temp offline files are disabled, the hardware combination is
                // invalid, there is no model, or the model is connected. Offline files are
                // therefore read only while working offline.
                if (!SaveTempOfflineFile)
                {
                    return;
                }

                if (!IsValidHardwareConfig)
                {
                    return;
                }

                if (AxisDataModel == null)
                {
                    return;
                }

                if (AxisDataModel.Connected)
                {
                    return;
                }

                var fileName = GetFileName(ParameterFile.FileTarget.OfflineParameterData);
                // The existence check comes before the lock. LoadParameterFile then checks the
                // file again with IsParameterFile.
                if (File.Exists(Path.Combine(ProjectContext.ProjectConfigMotionTempDir.FullName, fileName)))
                {
                    try
                    {
                        // LoadParameterFile catches its own load errors. This handler covers
                        // exceptions from building the path or from IsParameterFile.
                        lock (_fileSyncLock)
                        {
                            LoadParameterFile();
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.TraceWarning("Failed to load temp parameter file. " + ex);
                    }
                }
            }

            protected override void SaveTempParameterFile()
            {
                // Same four guards as in LoadTempParameterFile, so a connected model never writes
                // the offline file.
                if (!SaveTempOfflineFile)
                {
                    return;
                }

                if (!IsValidHardwareConfig)
                {
                    return;
                }

                if (AxisDataModel == null)
                {
                    return;
                }

                if (AxisDataModel.Connected)
                {
                    return;
                }

                var fileName = GetFileName(ParameterFile.FileTarget.OfflineParameterData);
                var filePath = Path.Combine(ProjectContext.ProjectConfigMotionTempDir.FullName, fileName);

                try
                {
                    lock (_fileSyncLock)
                    {
                        // Saved under the same lock as the loads, so a load from this instance
                        // cannot run while the file is being written.
                        MotionParameterFile.Save(new FileInfo(filePath), AxisDataModel, false);
                    }
                }
                catch (Exception ex)
                {
                    Trace.TraceWarning("Failed to save temp parameter file. " + ex);
                }
            }

            protected override void CopyOnlineToOffline()
            {
                MotionParameterFile.CopyOnlineToOffline(DataModel as IAxisSetupDataModel);
            }
        }

        public static ISetupContainer Create(Category category)
        {
            // Only Category.Axis yields a container. MCGlobal, Techno, Geo and any undefined value
            // fall through to null, so callers must handle null.
            switch (category)
            {
                case Category.MCGlobal:
                    break;

                case Category.Axis:
                    return new AxisSetup();

                case Category.Techno:
                    break;

                case Category.Geo:
                    break;
            }

            return null;
        }

        /// <summary>
        /// Depth-first pre-order search: the control itself is tested before its children. The
        /// first match in Controls order wins, and null is returned when nothing matches.
        /// </summary>
        private static T FindControl<T>(int level, Control control, Func<T, bool> predicate)
            where T : Control
        {
            if (control is T)
            {
                var c = (T)control;
                if (predicate(c))
                {
                    return c;
                }
            }

            foreach (Control c in control.Controls)
            {
                var found = FindControl(level + 1, c, predicate);
                if (found != null)
                {
                    return found;
                }
            }

            return default(T);
        }


        static public void TestStandaloneMotionSetup(ProjectContext prjContext)
        {
            // Tabs are added later from the Shown handler, so the form first opens without tabs.
            var tabCtrl = new TabControl { Alignment = TabAlignment.Bottom, Dock = DockStyle.Fill };
            var axisList = prjContext.HardwareConfig.GetAxisList();

            // Builds the setup view for one axis and appends it as a tab page. It creates
            // controls, so it must run on the UI thread, which is why the Shown handler posts it
            // with BeginInvoke.
            Action<IAxis> addTabControl = (axis) =>
            {
                var ctrl = CreateAxisSetup(prjContext, axis);
                var page = new TabPage(axis.Name) { ImageIndex = 0 };

                page.Controls.Add(ctrl);
                tabCtrl.SuspendLayout();
                tabCtrl.TabPages.Add(page);
                tabCtrl.ResumeLayout();
            }
            ;

            var cbOnline = new CheckBox() { Text = "Online", Dock = DockStyle.Bottom };
            // Expects each tab's first control to be the SetupView from CreateAxisSetup. The
            // as-cast and ?. skip any other control.
            cbOnline.CheckedChanged += (sender, args) =>
            {
                var online = cbOnline.Checked;
                foreach (TabPage tabPage in tabCtrl.TabPages)
                {
                    (tabPage.Controls[0] as SetupView)?.SetupContainer.SetSetupMode(online);
                }
            };

            var form = new Form
            {
                Text = "Motion Setup",
                StartPosition = FormStartPosition.CenterScreen,
                TopLevel = true,
                TopMost = false
            };


            form.SuspendLayout();
            form.Controls.Add(tabCtrl);
            form.Controls.Add(cbOnline);
            form.ResumeLayout();
            form.Size = new System.Drawing.Size(1200, 750);
            form.Show(null);

            form.Shown += (sender, args) =>
            {
                // A background thread waits 700 ms, then posts the tab creation back to the UI
                // thread. All axes are added in that one posted call.
                var t = new Thread(() =>
                {
                    Thread.Sleep(700);

                    form.BeginInvoke(new Action(() =>
                    {
                        foreach (var axis in axisList)
                        {
                            addTabControl(axis);
                        }
                    }));
                });
                t.Start();
            };
        }

        private static Control CreateAxisSetup(ProjectContext projectContext, IAxis axis)
        {
            var ctrl = projectContext.HardwareConfig.Controller;

            var ctx = AxisSetupDataModel.CreateAxisDataModel();
            // Configured with device ID -1 and no control context, unlike ConfigureDataModel,
            // which passes a MotionControlContext.
            ctx.Configure(ctrl, axis, -1, null);

            var axisCtl = new AxisSetup(ctx);
            // SetHardware returns without changes when ShowMotionSetupDotNet is false for the
            // axis.
            axisCtl.SetHardware(ctx.Axis, projectContext);
            // A WinForms form must stop being top-level before it can be hosted and docked inside
            // another control.
            axisCtl.SetupForm.TopLevel = false;
            axisCtl.SetupForm.Dock = DockStyle.Fill;
            axisCtl.Size = new System.Drawing.Size(980, 600);
            // Starts in offline mode; the Online checkbox in the test form switches it later.
            axisCtl.SetSetupMode(false);

            var setupView = new SetupView(axisCtl)
            {
                Size = new System.Drawing.Size(1200, 650)
            };

            return setupView;
        }
    }
}
