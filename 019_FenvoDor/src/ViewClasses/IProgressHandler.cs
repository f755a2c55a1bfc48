/*
 * Progress dialog contract whose members name a start, min-max range setup, text and bar updates,
 * cancel handling and a stop.
 */
namespace FenvoDor.ViewClasses
{
    interface IProgressHandler
    {
        void StartProgressDialog();
        void SetProgressDialogMinMax(int min, int max);
        void SetProgressBarText(string text);
        void IncreaseBar(int n);
        void HandleCancelState();
        void StopProgressDialog();
    }
}
