/*
 * Base user control that holds the shared AMI_Client and can search depth-first for a descendant
 * control by type.
 */
using System.Windows.Forms;

namespace AMIgo
{
	public class AMIgoControl: UserControl
	{
		public bool _InitDone;

		public virtual AMI_Client AMI_ClientInstance { get; set; }
		
		public AMIgoControl()
		{
		}

		public AMIgoControl(AMI_Client AMI_ClientInstance)
		{
			this.AMI_ClientInstance = AMI_ClientInstance;
		}
		
		/// <summary>
		/// Compares the short type name, checking Container itself first, and returns the first
		/// match in pre-order, or null if none matches.
		/// </summary>
		public Control FindControlRecursive(Control Container, string TypeName)
		{
			if (Container.GetType().Name == TypeName)
				return Container;

			foreach (Control ctrl in Container.Controls)
			{
				Control FoundCtrl = FindControlRecursive(ctrl, TypeName);
				if (FoundCtrl != null)
					return FoundCtrl;
			}
			
			return null;
		}
	}
}
