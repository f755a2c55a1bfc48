using Solnolia.Common.Hardware;
using Solnolia.Controls.Annotations;

namespace FenvoDor.ViewClasses
{
	partial class ComEipaProcessDataPage
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComEipaProcessDataPage));
			this.labelJX3ComEipa = new System.Windows.Forms.Label();
			this.panelJX3ComEipa = new System.Windows.Forms.Panel();
			this.panelBusNode = new System.Windows.Forms.Panel();
			this.labelBusNode = new System.Windows.Forms.Label();
			this.panelEthernetIPAdapter = new System.Windows.Forms.Panel();
			this.labelEthernetIPAdapter = new System.Windows.Forms.Label();
			this.panelRegister = new System.Windows.Forms.Panel();
			this.textBoxLastRegister2 = new MyNumericTextBox();
			this.labelLastRegister2 = new System.Windows.Forms.Label();
			this.textBoxNoOfRegisters2 = new MyNumericTextBox();
			this.labelNoOfRegisters2 = new System.Windows.Forms.Label();
			this.textBoxStartRegister2 = new MyNumericTextBox();
			this.labelStartRegister2 = new System.Windows.Forms.Label();
			this.labelSecondConsistentDataBlock1 = new System.Windows.Forms.Label();
			this.textBoxLastRegister1 = new MyNumericTextBox();
			this.labelLastRegister1 = new System.Windows.Forms.Label();
			this.textBoxNoOfRegisters1 = new MyNumericTextBox();
			this.labelNoOfRegisters1 = new System.Windows.Forms.Label();
			this.textBoxStartRegister1 = new MyNumericTextBox();
			this.labelStartRegister1 = new System.Windows.Forms.Label();
			this.labelFirstConsistentDataBlock = new System.Windows.Forms.Label();
			this.labelRegister1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.textBoxLastRegister4 = new MyNumericTextBox();
			this.labelLastRegister4 = new System.Windows.Forms.Label();
			this.textBoxNoOfRegisters4 = new MyNumericTextBox();
			this.labelNoOfRegisters4 = new System.Windows.Forms.Label();
			this.textBoxStartRegister4 = new MyNumericTextBox();
			this.labelStartRegister4 = new System.Windows.Forms.Label();
			this.labelSecondConsistentDataBlock2 = new System.Windows.Forms.Label();
			this.textBoxLastRegister3 = new MyNumericTextBox();
			this.labelLastRegister3 = new System.Windows.Forms.Label();
			this.textBoxNoOfRegisters3 = new MyNumericTextBox();
			this.labelNoOfRegisters3 = new System.Windows.Forms.Label();
			this.textBoxStartRegister3 = new MyNumericTextBox();
			this.labelStartRegister3 = new System.Windows.Forms.Label();
			this.labelFirstConsistentDataBlock2 = new System.Windows.Forms.Label();
			this.labelRegister2 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.textBoxLastIndex2 = new MyNumericTextBox();
			this.labelLastIndex2 = new System.Windows.Forms.Label();
			this.textBoxNoOfIndices2 = new MyNumericTextBox();
			this.labelNoOfIndices2 = new System.Windows.Forms.Label();
			this.textBoxStartIndex2 = new MyNumericTextBox();
			this.labelStartIndex2 = new System.Windows.Forms.Label();
			this.labelSecondConsistentDataBlock3 = new System.Windows.Forms.Label();
			this.textBoxLastIndex1 = new MyNumericTextBox();
			this.labelLastIndex1 = new System.Windows.Forms.Label();
			this.textBoxNoOfIndices1 = new MyNumericTextBox();
			this.labelNoOfIndices1 = new System.Windows.Forms.Label();
			this.textBoxStartIndex1 = new MyNumericTextBox();
			this.labelStartIndex1 = new System.Windows.Forms.Label();
			this.labelFirstConsistentDataBlock3 = new System.Windows.Forms.Label();
			this.labelAssemblyInstance1 = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.textBoxLastIndex4 = new MyNumericTextBox();
			this.labelLastIndex4 = new System.Windows.Forms.Label();
			this.textBoxNoOfIndices4 = new MyNumericTextBox();
			this.labelNoOfIndices4 = new System.Windows.Forms.Label();
			this.textBoxStartIndex4 = new MyNumericTextBox();
			this.labelStartIndex4 = new System.Windows.Forms.Label();
			this.labelSecondConsistentDataBlock4 = new System.Windows.Forms.Label();
			this.textBoxLastIndex3 = new MyNumericTextBox();
			this.labelLastIndex3 = new System.Windows.Forms.Label();
			this.textBoxNoOfIndices3 = new MyNumericTextBox();
			this.labelNoOfIndices3 = new System.Windows.Forms.Label();
			this.textBoxStartIndex3 = new MyNumericTextBox();
			this.labelStartIndex3 = new System.Windows.Forms.Label();
			this.labelFirstConsistentDataBlock4 = new System.Windows.Forms.Label();
			this.labelAssemblyInstance2 = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.labelJetControl = new System.Windows.Forms.Label();
			this.labelCycleTime = new System.Windows.Forms.Label();
			this.labelMs = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.textBoxLastRegister6 = new MyNumericTextBox();
			this.labelLastRegister6 = new System.Windows.Forms.Label();
			this.textBoxNoOfRegisters6 = new MyNumericTextBox();
			this.labelNoOfRegisters6 = new System.Windows.Forms.Label();
			this.textBoxStartRegister6 = new MyNumericTextBox();
			this.labelStartRegister6 = new System.Windows.Forms.Label();
			this.labelSecondConsistentDataBlock5 = new System.Windows.Forms.Label();
			this.textBoxLastRegister5 = new MyNumericTextBox();
			this.labelLastRegister5 = new System.Windows.Forms.Label();
			this.textBoxNoOfRegisters5 = new MyNumericTextBox();
			this.labelNoOfRegisters5 = new System.Windows.Forms.Label();
			this.textBoxStartRegister5 = new MyNumericTextBox();
			this.labelStartRegister5 = new System.Windows.Forms.Label();
			this.labelFirstConsistentDataBlock5 = new System.Windows.Forms.Label();
			this.labelUserRegister1 = new System.Windows.Forms.Label();
			this.panel6 = new System.Windows.Forms.Panel();
			this.textBoxLastRegister8 = new MyNumericTextBox();
			this.labelLastRegister8 = new System.Windows.Forms.Label();
			this.textBoxNoOfRegisters8 = new MyNumericTextBox();
			this.labelNoOfRegisters8 = new System.Windows.Forms.Label();
			this.textBoxStartRegister8 = new MyNumericTextBox();
			this.labelStartRegister8 = new System.Windows.Forms.Label();
			this.labelSecondConsistentDataBlock6 = new System.Windows.Forms.Label();
			this.textBoxLastRegister7 = new MyNumericTextBox();
			this.labelLastRegister7 = new System.Windows.Forms.Label();
			this.textBoxNoOfRegisters7 = new MyNumericTextBox();
			this.labelNoOfRegisters7 = new System.Windows.Forms.Label();
			this.textBoxStartRegister7 = new MyNumericTextBox();
			this.labelStartRegister7 = new System.Windows.Forms.Label();
			this.labelFirstConsistentDataBlock6 = new System.Windows.Forms.Label();
			this.labelUserRegister2 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.buttonCreateData = new System.Windows.Forms.Button();
			this.textBoxCycleTime = new MyNumericTextBox();
			this.labelModificationHint = new System.Windows.Forms.Label();
			this.panelJX3ComEipa.SuspendLayout();
			this.panelBusNode.SuspendLayout();
			this.panelEthernetIPAdapter.SuspendLayout();
			this.panelRegister.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.SuspendLayout();
			// 
			// labelJX3ComEipa
			// 
			resources.ApplyResources(this.labelJX3ComEipa, "labelJX3ComEipa");
			this.labelJX3ComEipa.BackColor = System.Drawing.SystemColors.Control;
			this.labelJX3ComEipa.Name = "labelJX3ComEipa";
			// 
			// panelJX3ComEipa
			// 
			this.panelJX3ComEipa.BackColor = System.Drawing.Color.Transparent;
			this.panelJX3ComEipa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelJX3ComEipa.Controls.Add(this.labelJX3ComEipa);
			resources.ApplyResources(this.panelJX3ComEipa, "panelJX3ComEipa");
			this.panelJX3ComEipa.Name = "panelJX3ComEipa";
			// 
			// panelBusNode
			// 
			this.panelBusNode.BackColor = System.Drawing.Color.Transparent;
			this.panelBusNode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBusNode.Controls.Add(this.labelBusNode);
			resources.ApplyResources(this.panelBusNode, "panelBusNode");
			this.panelBusNode.Name = "panelBusNode";
			// 
			// labelBusNode
			// 
			resources.ApplyResources(this.labelBusNode, "labelBusNode");
			this.labelBusNode.Name = "labelBusNode";
			// 
			// panelEthernetIPAdapter
			// 
			this.panelEthernetIPAdapter.BackColor = System.Drawing.Color.Transparent;
			this.panelEthernetIPAdapter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelEthernetIPAdapter.Controls.Add(this.labelEthernetIPAdapter);
			resources.ApplyResources(this.panelEthernetIPAdapter, "panelEthernetIPAdapter");
			this.panelEthernetIPAdapter.Name = "panelEthernetIPAdapter";
			// 
			// labelEthernetIPAdapter
			// 
			resources.ApplyResources(this.labelEthernetIPAdapter, "labelEthernetIPAdapter");
			this.labelEthernetIPAdapter.Name = "labelEthernetIPAdapter";
			// 
			// panelRegister
			// 
			this.panelRegister.BackColor = System.Drawing.Color.Transparent;
			this.panelRegister.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelRegister.Controls.Add(this.textBoxLastRegister2);
			this.panelRegister.Controls.Add(this.labelLastRegister2);
			this.panelRegister.Controls.Add(this.textBoxNoOfRegisters2);
			this.panelRegister.Controls.Add(this.labelNoOfRegisters2);
			this.panelRegister.Controls.Add(this.textBoxStartRegister2);
			this.panelRegister.Controls.Add(this.labelStartRegister2);
			this.panelRegister.Controls.Add(this.labelSecondConsistentDataBlock1);
			this.panelRegister.Controls.Add(this.textBoxLastRegister1);
			this.panelRegister.Controls.Add(this.labelLastRegister1);
			this.panelRegister.Controls.Add(this.textBoxNoOfRegisters1);
			this.panelRegister.Controls.Add(this.labelNoOfRegisters1);
			this.panelRegister.Controls.Add(this.textBoxStartRegister1);
			this.panelRegister.Controls.Add(this.labelStartRegister1);
			this.panelRegister.Controls.Add(this.labelFirstConsistentDataBlock);
			this.panelRegister.Controls.Add(this.labelRegister1);
			resources.ApplyResources(this.panelRegister, "panelRegister");
			this.panelRegister.Name = "panelRegister";
			// 
			// textBoxLastRegister2
			// 
			resources.ApplyResources(this.textBoxLastRegister2, "textBoxLastRegister2");
			this.textBoxLastRegister2.Name = "textBoxLastRegister2";
			this.textBoxLastRegister2.ReadOnly = true;
			// 
			// labelLastRegister2
			// 
			resources.ApplyResources(this.labelLastRegister2, "labelLastRegister2");
			this.labelLastRegister2.Name = "labelLastRegister2";
			// 
			// textBoxNoOfRegisters2
			// 
			resources.ApplyResources(this.textBoxNoOfRegisters2, "textBoxNoOfRegisters2");
			this.textBoxNoOfRegisters2.Name = "textBoxNoOfRegisters2";
			this.textBoxNoOfRegisters2.ReadOnly = true;
			// 
			// labelNoOfRegisters2
			// 
			resources.ApplyResources(this.labelNoOfRegisters2, "labelNoOfRegisters2");
			this.labelNoOfRegisters2.Name = "labelNoOfRegisters2";
			// 
			// textBoxStartRegister2
			// 
			resources.ApplyResources(this.textBoxStartRegister2, "textBoxStartRegister2");
			this.textBoxStartRegister2.Name = "textBoxStartRegister2";
			this.textBoxStartRegister2.ReadOnly = true;
			// 
			// labelStartRegister2
			// 
			resources.ApplyResources(this.labelStartRegister2, "labelStartRegister2");
			this.labelStartRegister2.Name = "labelStartRegister2";
			// 
			// labelSecondConsistentDataBlock1
			// 
			resources.ApplyResources(this.labelSecondConsistentDataBlock1, "labelSecondConsistentDataBlock1");
			this.labelSecondConsistentDataBlock1.Name = "labelSecondConsistentDataBlock1";
			// 
			// textBoxLastRegister1
			// 
			resources.ApplyResources(this.textBoxLastRegister1, "textBoxLastRegister1");
			this.textBoxLastRegister1.Name = "textBoxLastRegister1";
			this.textBoxLastRegister1.ReadOnly = true;
			// 
			// labelLastRegister1
			// 
			resources.ApplyResources(this.labelLastRegister1, "labelLastRegister1");
			this.labelLastRegister1.Name = "labelLastRegister1";
			// 
			// textBoxNoOfRegisters1
			// 
			resources.ApplyResources(this.textBoxNoOfRegisters1, "textBoxNoOfRegisters1");
			this.textBoxNoOfRegisters1.Name = "textBoxNoOfRegisters1";
			this.textBoxNoOfRegisters1.ReadOnly = true;
			// 
			// labelNoOfRegisters1
			// 
			resources.ApplyResources(this.labelNoOfRegisters1, "labelNoOfRegisters1");
			this.labelNoOfRegisters1.Name = "labelNoOfRegisters1";
			// 
			// textBoxStartRegister1
			// 
			resources.ApplyResources(this.textBoxStartRegister1, "textBoxStartRegister1");
			this.textBoxStartRegister1.Name = "textBoxStartRegister1";
			this.textBoxStartRegister1.ReadOnly = true;
			// 
			// labelStartRegister1
			// 
			resources.ApplyResources(this.labelStartRegister1, "labelStartRegister1");
			this.labelStartRegister1.Name = "labelStartRegister1";
			// 
			// labelFirstConsistentDataBlock
			// 
			resources.ApplyResources(this.labelFirstConsistentDataBlock, "labelFirstConsistentDataBlock");
			this.labelFirstConsistentDataBlock.Name = "labelFirstConsistentDataBlock";
			// 
			// labelRegister1
			// 
			resources.ApplyResources(this.labelRegister1, "labelRegister1");
			this.labelRegister1.Name = "labelRegister1";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.textBoxLastRegister4);
			this.panel1.Controls.Add(this.labelLastRegister4);
			this.panel1.Controls.Add(this.textBoxNoOfRegisters4);
			this.panel1.Controls.Add(this.labelNoOfRegisters4);
			this.panel1.Controls.Add(this.textBoxStartRegister4);
			this.panel1.Controls.Add(this.labelStartRegister4);
			this.panel1.Controls.Add(this.labelSecondConsistentDataBlock2);
			this.panel1.Controls.Add(this.textBoxLastRegister3);
			this.panel1.Controls.Add(this.labelLastRegister3);
			this.panel1.Controls.Add(this.textBoxNoOfRegisters3);
			this.panel1.Controls.Add(this.labelNoOfRegisters3);
			this.panel1.Controls.Add(this.textBoxStartRegister3);
			this.panel1.Controls.Add(this.labelStartRegister3);
			this.panel1.Controls.Add(this.labelFirstConsistentDataBlock2);
			this.panel1.Controls.Add(this.labelRegister2);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// textBoxLastRegister4
			// 
			resources.ApplyResources(this.textBoxLastRegister4, "textBoxLastRegister4");
			this.textBoxLastRegister4.Name = "textBoxLastRegister4";
			this.textBoxLastRegister4.ReadOnly = true;
			// 
			// labelLastRegister4
			// 
			resources.ApplyResources(this.labelLastRegister4, "labelLastRegister4");
			this.labelLastRegister4.Name = "labelLastRegister4";
			// 
			// textBoxNoOfRegisters4
			// 
			resources.ApplyResources(this.textBoxNoOfRegisters4, "textBoxNoOfRegisters4");
			this.textBoxNoOfRegisters4.Name = "textBoxNoOfRegisters4";
			this.textBoxNoOfRegisters4.ReadOnly = true;
			// 
			// labelNoOfRegisters4
			// 
			resources.ApplyResources(this.labelNoOfRegisters4, "labelNoOfRegisters4");
			this.labelNoOfRegisters4.Name = "labelNoOfRegisters4";
			// 
			// textBoxStartRegister4
			// 
			resources.ApplyResources(this.textBoxStartRegister4, "textBoxStartRegister4");
			this.textBoxStartRegister4.Name = "textBoxStartRegister4";
			this.textBoxStartRegister4.ReadOnly = true;
			// 
			// labelStartRegister4
			// 
			resources.ApplyResources(this.labelStartRegister4, "labelStartRegister4");
			this.labelStartRegister4.Name = "labelStartRegister4";
			// 
			// labelSecondConsistentDataBlock2
			// 
			resources.ApplyResources(this.labelSecondConsistentDataBlock2, "labelSecondConsistentDataBlock2");
			this.labelSecondConsistentDataBlock2.Name = "labelSecondConsistentDataBlock2";
			// 
			// textBoxLastRegister3
			// 
			resources.ApplyResources(this.textBoxLastRegister3, "textBoxLastRegister3");
			this.textBoxLastRegister3.Name = "textBoxLastRegister3";
			this.textBoxLastRegister3.ReadOnly = true;
			// 
			// labelLastRegister3
			// 
			resources.ApplyResources(this.labelLastRegister3, "labelLastRegister3");
			this.labelLastRegister3.Name = "labelLastRegister3";
			// 
			// textBoxNoOfRegisters3
			// 
			resources.ApplyResources(this.textBoxNoOfRegisters3, "textBoxNoOfRegisters3");
			this.textBoxNoOfRegisters3.Name = "textBoxNoOfRegisters3";
			this.textBoxNoOfRegisters3.ReadOnly = true;
			// 
			// labelNoOfRegisters3
			// 
			resources.ApplyResources(this.labelNoOfRegisters3, "labelNoOfRegisters3");
			this.labelNoOfRegisters3.Name = "labelNoOfRegisters3";
			// 
			// textBoxStartRegister3
			// 
			resources.ApplyResources(this.textBoxStartRegister3, "textBoxStartRegister3");
			this.textBoxStartRegister3.Name = "textBoxStartRegister3";
			this.textBoxStartRegister3.ReadOnly = true;
			// 
			// labelStartRegister3
			// 
			resources.ApplyResources(this.labelStartRegister3, "labelStartRegister3");
			this.labelStartRegister3.Name = "labelStartRegister3";
			// 
			// labelFirstConsistentDataBlock2
			// 
			resources.ApplyResources(this.labelFirstConsistentDataBlock2, "labelFirstConsistentDataBlock2");
			this.labelFirstConsistentDataBlock2.Name = "labelFirstConsistentDataBlock2";
			// 
			// labelRegister2
			// 
			resources.ApplyResources(this.labelRegister2, "labelRegister2");
			this.labelRegister2.Name = "labelRegister2";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.Transparent;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.textBoxLastIndex2);
			this.panel2.Controls.Add(this.labelLastIndex2);
			this.panel2.Controls.Add(this.textBoxNoOfIndices2);
			this.panel2.Controls.Add(this.labelNoOfIndices2);
			this.panel2.Controls.Add(this.textBoxStartIndex2);
			this.panel2.Controls.Add(this.labelStartIndex2);
			this.panel2.Controls.Add(this.labelSecondConsistentDataBlock3);
			this.panel2.Controls.Add(this.textBoxLastIndex1);
			this.panel2.Controls.Add(this.labelLastIndex1);
			this.panel2.Controls.Add(this.textBoxNoOfIndices1);
			this.panel2.Controls.Add(this.labelNoOfIndices1);
			this.panel2.Controls.Add(this.textBoxStartIndex1);
			this.panel2.Controls.Add(this.labelStartIndex1);
			this.panel2.Controls.Add(this.labelFirstConsistentDataBlock3);
			this.panel2.Controls.Add(this.labelAssemblyInstance1);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// textBoxLastIndex2
			// 
			resources.ApplyResources(this.textBoxLastIndex2, "textBoxLastIndex2");
			this.textBoxLastIndex2.Name = "textBoxLastIndex2";
			this.textBoxLastIndex2.ReadOnly = true;
			// 
			// labelLastIndex2
			// 
			resources.ApplyResources(this.labelLastIndex2, "labelLastIndex2");
			this.labelLastIndex2.Name = "labelLastIndex2";
			// 
			// textBoxNoOfIndices2
			// 
			resources.ApplyResources(this.textBoxNoOfIndices2, "textBoxNoOfIndices2");
			this.textBoxNoOfIndices2.Name = "textBoxNoOfIndices2";
			this.textBoxNoOfIndices2.ReadOnly = true;
			// 
			// labelNoOfIndices2
			// 
			resources.ApplyResources(this.labelNoOfIndices2, "labelNoOfIndices2");
			this.labelNoOfIndices2.Name = "labelNoOfIndices2";
			// 
			// textBoxStartIndex2
			// 
			resources.ApplyResources(this.textBoxStartIndex2, "textBoxStartIndex2");
			this.textBoxStartIndex2.Name = "textBoxStartIndex2";
			this.textBoxStartIndex2.ReadOnly = true;
			// 
			// labelStartIndex2
			// 
			resources.ApplyResources(this.labelStartIndex2, "labelStartIndex2");
			this.labelStartIndex2.Name = "labelStartIndex2";
			// 
			// labelSecondConsistentDataBlock3
			// 
			resources.ApplyResources(this.labelSecondConsistentDataBlock3, "labelSecondConsistentDataBlock3");
			this.labelSecondConsistentDataBlock3.Name = "labelSecondConsistentDataBlock3";
			// 
			// textBoxLastIndex1
			// 
			resources.ApplyResources(this.textBoxLastIndex1, "textBoxLastIndex1");
			this.textBoxLastIndex1.Name = "textBoxLastIndex1";
			this.textBoxLastIndex1.ReadOnly = true;
			// 
			// labelLastIndex1
			// 
			resources.ApplyResources(this.labelLastIndex1, "labelLastIndex1");
			this.labelLastIndex1.Name = "labelLastIndex1";
			// 
			// textBoxNoOfIndices1
			// 
			resources.ApplyResources(this.textBoxNoOfIndices1, "textBoxNoOfIndices1");
			this.textBoxNoOfIndices1.Name = "textBoxNoOfIndices1";
			this.textBoxNoOfIndices1.ReadOnly = true;
			// 
			// labelNoOfIndices1
			// 
			resources.ApplyResources(this.labelNoOfIndices1, "labelNoOfIndices1");
			this.labelNoOfIndices1.Name = "labelNoOfIndices1";
			// 
			// textBoxStartIndex1
			// 
			resources.ApplyResources(this.textBoxStartIndex1, "textBoxStartIndex1");
			this.textBoxStartIndex1.Name = "textBoxStartIndex1";
			this.textBoxStartIndex1.ReadOnly = true;
			// 
			// labelStartIndex1
			// 
			resources.ApplyResources(this.labelStartIndex1, "labelStartIndex1");
			this.labelStartIndex1.Name = "labelStartIndex1";
			// 
			// labelFirstConsistentDataBlock3
			// 
			resources.ApplyResources(this.labelFirstConsistentDataBlock3, "labelFirstConsistentDataBlock3");
			this.labelFirstConsistentDataBlock3.Name = "labelFirstConsistentDataBlock3";
			// 
			// labelAssemblyInstance1
			// 
			resources.ApplyResources(this.labelAssemblyInstance1, "labelAssemblyInstance1");
			this.labelAssemblyInstance1.Name = "labelAssemblyInstance1";
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.Transparent;
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel3.Controls.Add(this.textBoxLastIndex4);
			this.panel3.Controls.Add(this.labelLastIndex4);
			this.panel3.Controls.Add(this.textBoxNoOfIndices4);
			this.panel3.Controls.Add(this.labelNoOfIndices4);
			this.panel3.Controls.Add(this.textBoxStartIndex4);
			this.panel3.Controls.Add(this.labelStartIndex4);
			this.panel3.Controls.Add(this.labelSecondConsistentDataBlock4);
			this.panel3.Controls.Add(this.textBoxLastIndex3);
			this.panel3.Controls.Add(this.labelLastIndex3);
			this.panel3.Controls.Add(this.textBoxNoOfIndices3);
			this.panel3.Controls.Add(this.labelNoOfIndices3);
			this.panel3.Controls.Add(this.textBoxStartIndex3);
			this.panel3.Controls.Add(this.labelStartIndex3);
			this.panel3.Controls.Add(this.labelFirstConsistentDataBlock4);
			this.panel3.Controls.Add(this.labelAssemblyInstance2);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// textBoxLastIndex4
			// 
			resources.ApplyResources(this.textBoxLastIndex4, "textBoxLastIndex4");
			this.textBoxLastIndex4.Name = "textBoxLastIndex4";
			this.textBoxLastIndex4.ReadOnly = true;
			// 
			// labelLastIndex4
			// 
			resources.ApplyResources(this.labelLastIndex4, "labelLastIndex4");
			this.labelLastIndex4.Name = "labelLastIndex4";
			// 
			// textBoxNoOfIndices4
			// 
			resources.ApplyResources(this.textBoxNoOfIndices4, "textBoxNoOfIndices4");
			this.textBoxNoOfIndices4.Name = "textBoxNoOfIndices4";
			this.textBoxNoOfIndices4.ReadOnly = true;
			// 
			// labelNoOfIndices4
			// 
			resources.ApplyResources(this.labelNoOfIndices4, "labelNoOfIndices4");
			this.labelNoOfIndices4.Name = "labelNoOfIndices4";
			// 
			// textBoxStartIndex4
			// 
			resources.ApplyResources(this.textBoxStartIndex4, "textBoxStartIndex4");
			this.textBoxStartIndex4.Name = "textBoxStartIndex4";
			this.textBoxStartIndex4.ReadOnly = true;
			// 
			// labelStartIndex4
			// 
			resources.ApplyResources(this.labelStartIndex4, "labelStartIndex4");
			this.labelStartIndex4.Name = "labelStartIndex4";
			// 
			// labelSecondConsistentDataBlock4
			// 
			resources.ApplyResources(this.labelSecondConsistentDataBlock4, "labelSecondConsistentDataBlock4");
			this.labelSecondConsistentDataBlock4.Name = "labelSecondConsistentDataBlock4";
			// 
			// textBoxLastIndex3
			// 
			resources.ApplyResources(this.textBoxLastIndex3, "textBoxLastIndex3");
			this.textBoxLastIndex3.Name = "textBoxLastIndex3";
			this.textBoxLastIndex3.ReadOnly = true;
			// 
			// labelLastIndex3
			// 
			resources.ApplyResources(this.labelLastIndex3, "labelLastIndex3");
			this.labelLastIndex3.Name = "labelLastIndex3";
			// 
			// textBoxNoOfIndices3
			// 
			resources.ApplyResources(this.textBoxNoOfIndices3, "textBoxNoOfIndices3");
			this.textBoxNoOfIndices3.Name = "textBoxNoOfIndices3";
			this.textBoxNoOfIndices3.ReadOnly = true;
			// 
			// labelNoOfIndices3
			// 
			resources.ApplyResources(this.labelNoOfIndices3, "labelNoOfIndices3");
			this.labelNoOfIndices3.Name = "labelNoOfIndices3";
			// 
			// textBoxStartIndex3
			// 
			resources.ApplyResources(this.textBoxStartIndex3, "textBoxStartIndex3");
			this.textBoxStartIndex3.Name = "textBoxStartIndex3";
			this.textBoxStartIndex3.ReadOnly = true;
			// 
			// labelStartIndex3
			// 
			resources.ApplyResources(this.labelStartIndex3, "labelStartIndex3");
			this.labelStartIndex3.Name = "labelStartIndex3";
			// 
			// labelFirstConsistentDataBlock4
			// 
			resources.ApplyResources(this.labelFirstConsistentDataBlock4, "labelFirstConsistentDataBlock4");
			this.labelFirstConsistentDataBlock4.Name = "labelFirstConsistentDataBlock4";
			// 
			// labelAssemblyInstance2
			// 
			resources.ApplyResources(this.labelAssemblyInstance2, "labelAssemblyInstance2");
			this.labelAssemblyInstance2.Name = "labelAssemblyInstance2";
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.Transparent;
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.labelJetControl);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// labelJetControl
			// 
			resources.ApplyResources(this.labelJetControl, "labelJetControl");
			this.labelJetControl.Name = "labelJetControl";
			// 
			// labelCycleTime
			// 
			resources.ApplyResources(this.labelCycleTime, "labelCycleTime");
			this.labelCycleTime.Name = "labelCycleTime";
			// 
			// labelMs
			// 
			resources.ApplyResources(this.labelMs, "labelMs");
			this.labelMs.Name = "labelMs";
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.Transparent;
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel5.Controls.Add(this.textBoxLastRegister6);
			this.panel5.Controls.Add(this.labelLastRegister6);
			this.panel5.Controls.Add(this.textBoxNoOfRegisters6);
			this.panel5.Controls.Add(this.labelNoOfRegisters6);
			this.panel5.Controls.Add(this.textBoxStartRegister6);
			this.panel5.Controls.Add(this.labelStartRegister6);
			this.panel5.Controls.Add(this.labelSecondConsistentDataBlock5);
			this.panel5.Controls.Add(this.textBoxLastRegister5);
			this.panel5.Controls.Add(this.labelLastRegister5);
			this.panel5.Controls.Add(this.textBoxNoOfRegisters5);
			this.panel5.Controls.Add(this.labelNoOfRegisters5);
			this.panel5.Controls.Add(this.textBoxStartRegister5);
			this.panel5.Controls.Add(this.labelStartRegister5);
			this.panel5.Controls.Add(this.labelFirstConsistentDataBlock5);
			this.panel5.Controls.Add(this.labelUserRegister1);
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			// 
			// textBoxLastRegister6
			// 
			resources.ApplyResources(this.textBoxLastRegister6, "textBoxLastRegister6");
			this.textBoxLastRegister6.Name = "textBoxLastRegister6";
			this.textBoxLastRegister6.ReadOnly = true;
			// 
			// labelLastRegister6
			// 
			resources.ApplyResources(this.labelLastRegister6, "labelLastRegister6");
			this.labelLastRegister6.Name = "labelLastRegister6";
			// 
			// textBoxNoOfRegisters6
			// 
			resources.ApplyResources(this.textBoxNoOfRegisters6, "textBoxNoOfRegisters6");
			this.textBoxNoOfRegisters6.Name = "textBoxNoOfRegisters6";
			// 
			// labelNoOfRegisters6
			// 
			resources.ApplyResources(this.labelNoOfRegisters6, "labelNoOfRegisters6");
			this.labelNoOfRegisters6.Name = "labelNoOfRegisters6";
			// 
			// textBoxStartRegister6
			// 
			resources.ApplyResources(this.textBoxStartRegister6, "textBoxStartRegister6");
			this.textBoxStartRegister6.Name = "textBoxStartRegister6";
			// 
			// labelStartRegister6
			// 
			resources.ApplyResources(this.labelStartRegister6, "labelStartRegister6");
			this.labelStartRegister6.Name = "labelStartRegister6";
			// 
			// labelSecondConsistentDataBlock5
			// 
			resources.ApplyResources(this.labelSecondConsistentDataBlock5, "labelSecondConsistentDataBlock5");
			this.labelSecondConsistentDataBlock5.Name = "labelSecondConsistentDataBlock5";
			// 
			// textBoxLastRegister5
			// 
			resources.ApplyResources(this.textBoxLastRegister5, "textBoxLastRegister5");
			this.textBoxLastRegister5.Name = "textBoxLastRegister5";
			this.textBoxLastRegister5.ReadOnly = true;
			// 
			// labelLastRegister5
			// 
			resources.ApplyResources(this.labelLastRegister5, "labelLastRegister5");
			this.labelLastRegister5.Name = "labelLastRegister5";
			// 
			// textBoxNoOfRegisters5
			// 
			resources.ApplyResources(this.textBoxNoOfRegisters5, "textBoxNoOfRegisters5");
			this.textBoxNoOfRegisters5.Name = "textBoxNoOfRegisters5";
			// 
			// labelNoOfRegisters5
			// 
			resources.ApplyResources(this.labelNoOfRegisters5, "labelNoOfRegisters5");
			this.labelNoOfRegisters5.Name = "labelNoOfRegisters5";
			// 
			// textBoxStartRegister5
			// 
			resources.ApplyResources(this.textBoxStartRegister5, "textBoxStartRegister5");
			this.textBoxStartRegister5.Name = "textBoxStartRegister5";
			// 
			// labelStartRegister5
			// 
			resources.ApplyResources(this.labelStartRegister5, "labelStartRegister5");
			this.labelStartRegister5.Name = "labelStartRegister5";
			// 
			// labelFirstConsistentDataBlock5
			// 
			resources.ApplyResources(this.labelFirstConsistentDataBlock5, "labelFirstConsistentDataBlock5");
			this.labelFirstConsistentDataBlock5.Name = "labelFirstConsistentDataBlock5";
			// 
			// labelUserRegister1
			// 
			resources.ApplyResources(this.labelUserRegister1, "labelUserRegister1");
			this.labelUserRegister1.Name = "labelUserRegister1";
			// 
			// panel6
			// 
			this.panel6.BackColor = System.Drawing.Color.Transparent;
			this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel6.Controls.Add(this.textBoxLastRegister8);
			this.panel6.Controls.Add(this.labelLastRegister8);
			this.panel6.Controls.Add(this.textBoxNoOfRegisters8);
			this.panel6.Controls.Add(this.labelNoOfRegisters8);
			this.panel6.Controls.Add(this.textBoxStartRegister8);
			this.panel6.Controls.Add(this.labelStartRegister8);
			this.panel6.Controls.Add(this.labelSecondConsistentDataBlock6);
			this.panel6.Controls.Add(this.textBoxLastRegister7);
			this.panel6.Controls.Add(this.labelLastRegister7);
			this.panel6.Controls.Add(this.textBoxNoOfRegisters7);
			this.panel6.Controls.Add(this.labelNoOfRegisters7);
			this.panel6.Controls.Add(this.textBoxStartRegister7);
			this.panel6.Controls.Add(this.labelStartRegister7);
			this.panel6.Controls.Add(this.labelFirstConsistentDataBlock6);
			this.panel6.Controls.Add(this.labelUserRegister2);
			resources.ApplyResources(this.panel6, "panel6");
			this.panel6.Name = "panel6";
			// 
			// textBoxLastRegister8
			// 
			resources.ApplyResources(this.textBoxLastRegister8, "textBoxLastRegister8");
			this.textBoxLastRegister8.Name = "textBoxLastRegister8";
			this.textBoxLastRegister8.ReadOnly = true;
			// 
			// labelLastRegister8
			// 
			resources.ApplyResources(this.labelLastRegister8, "labelLastRegister8");
			this.labelLastRegister8.Name = "labelLastRegister8";
			// 
			// textBoxNoOfRegisters8
			// 
			resources.ApplyResources(this.textBoxNoOfRegisters8, "textBoxNoOfRegisters8");
			this.textBoxNoOfRegisters8.Name = "textBoxNoOfRegisters8";
			// 
			// labelNoOfRegisters8
			// 
			resources.ApplyResources(this.labelNoOfRegisters8, "labelNoOfRegisters8");
			this.labelNoOfRegisters8.Name = "labelNoOfRegisters8";
			// 
			// textBoxStartRegister8
			// 
			resources.ApplyResources(this.textBoxStartRegister8, "textBoxStartRegister8");
			this.textBoxStartRegister8.Name = "textBoxStartRegister8";
			// 
			// labelStartRegister8
			// 
			resources.ApplyResources(this.labelStartRegister8, "labelStartRegister8");
			this.labelStartRegister8.Name = "labelStartRegister8";
			// 
			// labelSecondConsistentDataBlock6
			// 
			resources.ApplyResources(this.labelSecondConsistentDataBlock6, "labelSecondConsistentDataBlock6");
			this.labelSecondConsistentDataBlock6.Name = "labelSecondConsistentDataBlock6";
			// 
			// textBoxLastRegister7
			// 
			resources.ApplyResources(this.textBoxLastRegister7, "textBoxLastRegister7");
			this.textBoxLastRegister7.Name = "textBoxLastRegister7";
			this.textBoxLastRegister7.ReadOnly = true;
			// 
			// labelLastRegister7
			// 
			resources.ApplyResources(this.labelLastRegister7, "labelLastRegister7");
			this.labelLastRegister7.Name = "labelLastRegister7";
			// 
			// textBoxNoOfRegisters7
			// 
			resources.ApplyResources(this.textBoxNoOfRegisters7, "textBoxNoOfRegisters7");
			this.textBoxNoOfRegisters7.Name = "textBoxNoOfRegisters7";
			// 
			// labelNoOfRegisters7
			// 
			resources.ApplyResources(this.labelNoOfRegisters7, "labelNoOfRegisters7");
			this.labelNoOfRegisters7.Name = "labelNoOfRegisters7";
			// 
			// textBoxStartRegister7
			// 
			resources.ApplyResources(this.textBoxStartRegister7, "textBoxStartRegister7");
			this.textBoxStartRegister7.Name = "textBoxStartRegister7";
			// 
			// labelStartRegister7
			// 
			resources.ApplyResources(this.labelStartRegister7, "labelStartRegister7");
			this.labelStartRegister7.Name = "labelStartRegister7";
			// 
			// labelFirstConsistentDataBlock6
			// 
			resources.ApplyResources(this.labelFirstConsistentDataBlock6, "labelFirstConsistentDataBlock6");
			this.labelFirstConsistentDataBlock6.Name = "labelFirstConsistentDataBlock6";
			// 
			// labelUserRegister2
			// 
			resources.ApplyResources(this.labelUserRegister2, "labelUserRegister2");
			this.labelUserRegister2.Name = "labelUserRegister2";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::FenvoDor.Properties.Resources._112_RightArrowShort_Green_48x48_72;
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::FenvoDor.Properties.Resources._112_LeftArrowShort_Green_48x48_72;
			resources.ApplyResources(this.pictureBox2, "pictureBox2");
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = global::FenvoDor.Properties.Resources._112_RightArrowShort_Green_48x48_72;
			resources.ApplyResources(this.pictureBox3, "pictureBox3");
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = global::FenvoDor.Properties.Resources._112_LeftArrowShort_Green_48x48_72;
			resources.ApplyResources(this.pictureBox4, "pictureBox4");
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.TabStop = false;
			// 
			// buttonCreateData
			// 
			resources.ApplyResources(this.buttonCreateData, "buttonCreateData");
			this.buttonCreateData.Name = "buttonCreateData";
			this.buttonCreateData.UseVisualStyleBackColor = true;
			// 
			// textBoxCycleTime
			// 
			resources.ApplyResources(this.textBoxCycleTime, "textBoxCycleTime");
			this.textBoxCycleTime.Name = "textBoxCycleTime";
			// 
			// labelModificationHint
			// 
			this.labelModificationHint.AutoEllipsis = true;
			resources.ApplyResources(this.labelModificationHint, "labelModificationHint");
			this.labelModificationHint.Name = "labelModificationHint";
			// 
			// ComEipaProcessDataPage
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ControlBox = false;
			this.Controls.Add(this.labelModificationHint);
			this.Controls.Add(this.buttonCreateData);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.panel6);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.labelMs);
			this.Controls.Add(this.labelCycleTime);
			this.Controls.Add(this.textBoxCycleTime);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelRegister);
			this.Controls.Add(this.panelEthernetIPAdapter);
			this.Controls.Add(this.panelBusNode);
			this.Controls.Add(this.panelJX3ComEipa);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ComEipaProcessDataPage";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.panelJX3ComEipa.ResumeLayout(false);
			this.panelJX3ComEipa.PerformLayout();
			this.panelBusNode.ResumeLayout(false);
			this.panelBusNode.PerformLayout();
			this.panelEthernetIPAdapter.ResumeLayout(false);
			this.panelEthernetIPAdapter.PerformLayout();
			this.panelRegister.ResumeLayout(false);
			this.panelRegister.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel6.ResumeLayout(false);
			this.panel6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label labelJX3ComEipa;
		private System.Windows.Forms.Panel panelJX3ComEipa;
		private System.Windows.Forms.Panel panelBusNode;
		private System.Windows.Forms.Label labelBusNode;
		private System.Windows.Forms.Panel panelEthernetIPAdapter;
		private System.Windows.Forms.Label labelEthernetIPAdapter;
		private System.Windows.Forms.Panel panelRegister;
		private System.Windows.Forms.Label labelRegister1;
		private MyNumericTextBox textBoxStartRegister1;
		private System.Windows.Forms.Label labelStartRegister1;
		private System.Windows.Forms.Label labelFirstConsistentDataBlock;
		private MyNumericTextBox textBoxLastRegister1;
		private System.Windows.Forms.Label labelLastRegister1;
		private MyNumericTextBox textBoxNoOfRegisters1;
		private System.Windows.Forms.Label labelNoOfRegisters1;
		private System.Windows.Forms.Label labelSecondConsistentDataBlock1;
		private MyNumericTextBox textBoxLastRegister2;
		private System.Windows.Forms.Label labelLastRegister2;
		private MyNumericTextBox textBoxNoOfRegisters2;
		private System.Windows.Forms.Label labelNoOfRegisters2;
		private MyNumericTextBox textBoxStartRegister2;
		private System.Windows.Forms.Label labelStartRegister2;
		private System.Windows.Forms.Panel panel1;
		private MyNumericTextBox textBoxLastRegister4;
		private System.Windows.Forms.Label labelLastRegister4;
		private MyNumericTextBox textBoxNoOfRegisters4;
		private System.Windows.Forms.Label labelNoOfRegisters4;
		private MyNumericTextBox textBoxStartRegister4;
		private System.Windows.Forms.Label labelStartRegister4;
		private System.Windows.Forms.Label labelSecondConsistentDataBlock2;
		private MyNumericTextBox textBoxLastRegister3;
		private System.Windows.Forms.Label labelLastRegister3;
		private MyNumericTextBox textBoxNoOfRegisters3;
		private System.Windows.Forms.Label labelNoOfRegisters3;
		private MyNumericTextBox textBoxStartRegister3;
		private System.Windows.Forms.Label labelStartRegister3;
		private System.Windows.Forms.Label labelFirstConsistentDataBlock2;
		private System.Windows.Forms.Label labelRegister2;
		private System.Windows.Forms.Panel panel2;
		private MyNumericTextBox textBoxLastIndex2;
		private System.Windows.Forms.Label labelLastIndex2;
		private MyNumericTextBox textBoxNoOfIndices2;
		private System.Windows.Forms.Label labelNoOfIndices2;
		private MyNumericTextBox textBoxStartIndex2;
		private System.Windows.Forms.Label labelStartIndex2;
		private System.Windows.Forms.Label labelSecondConsistentDataBlock3;
		private MyNumericTextBox textBoxLastIndex1;
		private System.Windows.Forms.Label labelLastIndex1;
		private MyNumericTextBox textBoxNoOfIndices1;
		private System.Windows.Forms.Label labelNoOfIndices1;
		private MyNumericTextBox textBoxStartIndex1;
		private System.Windows.Forms.Label labelStartIndex1;
		private System.Windows.Forms.Label labelFirstConsistentDataBlock3;
		private System.Windows.Forms.Label labelAssemblyInstance1;
		private System.Windows.Forms.Panel panel3;
		private MyNumericTextBox textBoxLastIndex4;
		private System.Windows.Forms.Label labelLastIndex4;
		private MyNumericTextBox textBoxNoOfIndices4;
		private System.Windows.Forms.Label labelNoOfIndices4;
		private MyNumericTextBox textBoxStartIndex4;
		private System.Windows.Forms.Label labelStartIndex4;
		private System.Windows.Forms.Label labelSecondConsistentDataBlock4;
		private MyNumericTextBox textBoxLastIndex3;
		private System.Windows.Forms.Label labelLastIndex3;
		private MyNumericTextBox textBoxNoOfIndices3;
		private System.Windows.Forms.Label labelNoOfIndices3;
		private MyNumericTextBox textBoxStartIndex3;
		private System.Windows.Forms.Label labelStartIndex3;
		private System.Windows.Forms.Label labelFirstConsistentDataBlock4;
		private System.Windows.Forms.Label labelAssemblyInstance2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label labelJetControl;
		private MyNumericTextBox textBoxCycleTime;
		private System.Windows.Forms.Label labelCycleTime;
		private System.Windows.Forms.Label labelMs;
		private System.Windows.Forms.Panel panel5;
		private MyNumericTextBox textBoxLastRegister6;
		private System.Windows.Forms.Label labelLastRegister6;
		private MyNumericTextBox textBoxNoOfRegisters6;
		private System.Windows.Forms.Label labelNoOfRegisters6;
		private MyNumericTextBox textBoxStartRegister6;
		private System.Windows.Forms.Label labelStartRegister6;
		private System.Windows.Forms.Label labelSecondConsistentDataBlock5;
		private MyNumericTextBox textBoxLastRegister5;
		private System.Windows.Forms.Label labelLastRegister5;
		private MyNumericTextBox textBoxNoOfRegisters5;
		private System.Windows.Forms.Label labelNoOfRegisters5;
		private MyNumericTextBox textBoxStartRegister5;
		private System.Windows.Forms.Label labelStartRegister5;
		private System.Windows.Forms.Label labelFirstConsistentDataBlock5;
		private System.Windows.Forms.Label labelUserRegister1;
		private System.Windows.Forms.Panel panel6;
		private MyNumericTextBox textBoxLastRegister8;
		private System.Windows.Forms.Label labelLastRegister8;
		private MyNumericTextBox textBoxNoOfRegisters8;
		private System.Windows.Forms.Label labelNoOfRegisters8;
		private MyNumericTextBox textBoxStartRegister8;
		private System.Windows.Forms.Label labelStartRegister8;
		private System.Windows.Forms.Label labelSecondConsistentDataBlock6;
		private MyNumericTextBox textBoxLastRegister7;
		private System.Windows.Forms.Label labelLastRegister7;
		private MyNumericTextBox textBoxNoOfRegisters7;
		private System.Windows.Forms.Label labelNoOfRegisters7;
		private MyNumericTextBox textBoxStartRegister7;
		private System.Windows.Forms.Label labelStartRegister7;
		private System.Windows.Forms.Label labelFirstConsistentDataBlock6;
		private System.Windows.Forms.Label labelUserRegister2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Button buttonCreateData;
		private System.Windows.Forms.Label labelModificationHint;
	}
}
