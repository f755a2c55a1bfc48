/*
 * Code-behind of the safety axes assignment view. Its constructor only loads the layout from the
 * markup through InitializeComponent.
 */
using Solnolia.Common.LibraryManager;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Common;
using Solnolia.Common.Services;
using Solnolia.Controls.WPF;


namespace FenvoDor.ViewClasses.WPF.SafetyAxes
{
    /// <summary>
    /// Interaction logic for SafetyAxesAssignmentView.xaml
    /// </summary>
    public partial class SafetyAxesAssignmentView
    {
        public SafetyAxesAssignmentView()
        {
            InitializeComponent();
        }
    }
}
