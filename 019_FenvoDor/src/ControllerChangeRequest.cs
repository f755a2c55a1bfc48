/*
 * Carries Prj and Config strings with the ControllerData to switch to, as one object.
 */
namespace FenvoDor
{
    public class ControllerChangeRequest
    {
        public string Prj { get; set; }
        public string Config { get; set; }
        public ControllerData NewControllerData { get; set; }
    }
}
