// The WinForms designers of some pages name the focus-cue controls of this assembly (MyLabel, MyTextBox,
// MyComboBox, MyCheckBox, MyRadioButton, MyButton) under the name JetControls; they are the FenvoDor ones.
global using JetControls = FenvoDor;
