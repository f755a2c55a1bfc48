/*
 * Code-behind for a plain user control rather than a setup page, which loads its XAML and then
 * listens for changes of its data context.
 */
namespace Solnolia.Motion.Setup.View.Wpf.McxGeo
{
    using System.Windows;
    using System.Windows.Controls;
    using Solnolia.Motion.Setup.ViewModel.McxGeo;
    using MathNet.Numerics.LinearAlgebra;
    using Solnolia.Motion.Interfaces;

    /// <summary>
    ///     Interaction logic for GeoMemberPositions.xaml
    /// </summary>
    public partial class GeoMemberPositions : UserControl
    {
        #region  Constructors 

        public GeoMemberPositions()
        {
            this.InitializeComponent();
            // Subscribed after InitializeComponent, so only data context assignments made after
            // construction reach the handler.
            this.DataContextChanged += this.OnDataContextChanged;
        }

        #endregion 

        #region  Methods 

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The handler acts only when the new data context is non-null.
            if (this.DataContext != null)
            {
                var s = this.DataContext as string;
            }
        }

        #endregion 
    }
}
