using System.Windows;

namespace Example
{
    /// <summary>
    /// Places one scale, one pump and one pump diagram, and shows in the title what their clicks carry.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Scale_Click(int ScaleNo)
        {
            Title = "ScaleClick: ScaleNo " + ScaleNo;
        }

        private void Pump_Click(int ClientHandle, int IndexNo)
        {
            Title = "ccClick: ClientHandle " + ClientHandle + ", IndexNo " + IndexNo;
        }
    }
}
