// Stand-in for the Compact Framework's Microsoft.WindowsCE.Forms.InputPanel: the soft keyboard of
// the handheld device. There is no such keyboard here, so the panel only keeps its Enabled state.
using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        private bool _enabled;

        public InputPanel(IContainer container)
        {
            container.Add(this);
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; }
        }
    }
}
