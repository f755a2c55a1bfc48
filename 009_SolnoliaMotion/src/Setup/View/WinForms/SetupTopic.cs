// The setup topic and the label of the motion setup pages are the ones of JetControls (Solnolia.Controls.Setup).
global using SetupTopic = Solnolia.Controls.Setup.SetupTopic;
global using JetLabel = Solnolia.Controls.Setup.JetLabel;
global using SetupFactory = Solnolia.Controls.Setup.SetupFactory;
