/*
 * Uses the professional tool strip look but draws no border.
 */
using System.Windows.Forms;

namespace quaviVio {
    class ToolStripRenderer : ToolStripProfessionalRenderer {
        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e) {
           
        }
    }
}
