using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace DectectorTool
{
    public partial class SerialSetting : Form
    {
        public SerialSetting()
        {
            InitializeComponent();
            cmbPortName.Items.AddRange(SerialPort.GetPortNames());
            cmbBaudRate.SelectedItem = "9600";
            cmbDataBits.SelectedItem = "8";
            cmbStopBits.SelectedItem = "1";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbPortName.Text))
            {
                MessageBox.Show("请选择串口号");
                return;
            }

            MainForm.strPortName = cmbPortName.Text;
            MainForm.strBaudRate = cmbBaudRate.Text;
            MainForm.strDataBits = cmbDataBits.Text;
            MainForm.strStopBits = cmbStopBits.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
