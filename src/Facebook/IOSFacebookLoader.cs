/*
 * Supplies the iOS Facebook implementation, reusing an IOSFacebook component or adding one if none
 * exists.
 */
using UnityEngine;
using static FB;

namespace Facebook
{
	public class IOSFacebookLoader : CompiledFacebookLoader
	{
		protected override IFacebook fb
		{
			get
			{
				return FBComponentFactory.GetComponent<IOSFacebook>(IfNotExist.AddNew);
			}
		}
	}
}
