/*
 * User control whose layout comes entirely from InitializeComponent.
 */
namespace CalvaNix
{
	public partial class sauybm02 : System.Windows.Forms.UserControl
	{

        public sauybm02()
        {
            InitializeComponent();
        }
	}
}
