/*
 * Polls whether a WPF control hosted in a Windows Forms ElementHost is hidden and raises
 * VisibilityChanged whenever that state flips. Start raises the event once right away, then starts
 * a DispatcherTimer that calls CheckVisibility every 300 ms on the dispatcher thread, and Stop
 * ends the polling. The window handle is read by reflection from the host and cached, and the
 * control counts as hidden while no handle is available.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Forms.Integration;
using System.Windows.Interop;
using System.Windows.Threading;

namespace Solnolia.Controls.WPF
{
   public class VisibilityObserver
   {
      // Arbitrary time interval, during which control visibility may change.
      private const int Interval = 300;

      private readonly ElementHost _elementHost;
      private readonly DispatcherTimer _updateTimer;
      private bool _isHidden;
      private IntPtr _hwnd;

      public event EventHandler VisibilityChanged;

      public VisibilityObserver(ElementHost elementHost)
      {
         _elementHost = elementHost;
         _updateTimer = new DispatcherTimer
         {
            Interval = TimeSpan.FromMilliseconds(Interval)
         };

         _updateTimer.Tick += (sender, args) => { CheckVisibility(); };
      }

      private void RaiseVisibilityChanged()
      {
         VisibilityChanged?.Invoke(this, EventArgs.Empty);
      }

      public void Start()
      {
         RaiseVisibilityChanged();
         _updateTimer.Start();
      }

      public void Stop()
      {
         _updateTimer.Stop();
      }

      /// <summary>
      /// Before the first tick _isHidden is false, so listeners notified by Start see IsVisible as
      /// true.
      /// </summary>
      public bool IsVisible => !_isHidden;

      private void CheckVisibility()
      {
         var wasHidden = _isHidden;
         _isHidden = IsControlHidden();

         // raise VisibilityChanged event only when control visibility is changed
         if (wasHidden != _isHidden)
         {
            RaiseVisibilityChanged();
         }
      }

      private bool IsControlHidden()
      {
         // first time get the hwnd connected with control
         if (_hwnd == IntPtr.Zero)
         {
            // HwndSource is a non-public property, hence the reflection. If the property is absent
            // or returns no source, _hwnd stays zero and the lookup repeats on the next tick.
            var properties = _elementHost.GetType().GetProperties(BindingFlags.NonPublic | BindingFlags.Instance);
            if (properties.Length > 0)
            {
               var prop = properties.FirstOrDefault(p => p.Name == "HwndSource");
               if (prop != null)
               {
                  var hwndSource = prop.GetValue(_elementHost) as HwndSource;
                  if (hwndSource != null)
                  {
                     _hwnd = hwndSource.Handle;
                  }
               }
            }
         }

         // With no handle yet the control is reported hidden, so the first successful lookup can
         // produce a change.
         var isHidden = true;
         if (_hwnd != IntPtr.Zero)
         {
            isHidden = Win32Utils.IsHiddenWPF(_hwnd);
         }

         return isHidden;
      }
   }
}
