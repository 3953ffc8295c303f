// Stands in for the CF feature framework's library (CFFeatureLib), which is not in this repo.
using System.Windows.Forms;

namespace CFFeatureLib
{
    /// <summary>
    /// Base class of every feature form.
    /// </summary>
    public class CFFeatureForm : Form
    {
    }
}
