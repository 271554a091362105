/*
 * Code-behind for a navigation window whose content is declared in markup; construction only loads
 * that markup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Navigation;
using System.Windows.Controls.Primitives;

namespace Valnenia.WordToXamlLibrary
{
    /// <summary>
    /// Interaction logic for PreviewDocument.xaml
    /// </summary>
    public sealed partial class PreviewDocument : NavigationWindow
    {
        public PreviewDocument()
        {
            InitializeComponent();
        }
    }
}
