/*
 * Holds one kind of port as plain string properties, covering its identifier, menu and tooltip
 * text, image path, and line colour, width and style.
 */
namespace FenvoDor
{
    public class PortType
    {
        public string ID { get; set; }
        public string Description { get; set; }
        public string MenuText { get; set; }
        public string ToolTip { get; set; }
        public string ImagePath { get; set; }
        public string LineColor { get; set; }
        public string LineWidth { get; set; }
        public string LineStyle { get; set; }
    }
}
