/*
 * Checks the music button's volume toggle and overlay, the moves between the home screen, store
 * and privacy policy, and the material copy that SetRenderQueue keeps on its renderer.
 */
using UnityEngine;
using Xunit;

// Music, the home screens and the render queue.
public class ScreenTests : GameTest {

	[Fact]
	public void MusicTogglesTheVolumeAndItsOverlay () {
		Assert.False (Active ("Platform0/BtnMusic/MusicOff"));
		Send ("Platform0/BtnMusic", "OnClick");
		Assert.Equal (0, AudioListener.volume);
		Assert.True (Active ("Platform0/BtnMusic/MusicOff"));
		Send ("Platform0/BtnMusic", "OnClick");
		Assert.Equal (1, AudioListener.volume);
		Assert.False (Active ("Platform0/BtnMusic/MusicOff"));
	}

	[Fact]
	public void TheOverlayShowsAtStartWhenTheVolumeIsOff () {
		AudioListener.volume = 0;
		// Start is called again by hand so it reads the volume that was just set to zero.
		game ["Platform0/BtnMusic"].GetComponent<BtnMusic> ().Start ();
		Assert.True (Active ("Platform0/BtnMusic/MusicOff"));
	}

	[Fact]
	public void StoreAndPrivacyPolicyReplaceTheHomeScreenAndOKBringsItBack () {
		Send ("Platform0/BtnStore", "OnClick");
		Assert.True (Active ("StoreScreen"));
		Assert.False (Active ("Platform0"));
		Open ("Platform0");
		Send ("Platform0/BtnPrivacyPolicy", "OnClick");
		Assert.True (Active ("PrivacyPolicy"));
		Assert.False (Active ("Platform0"));
		Send ("PrivacyPolicy/BtnOK", "OnClick");
		Assert.False (Active ("PrivacyPolicy"));
		Assert.True (Active ("Platform0"));
	}

	[Fact]
	public void TheRendererKeepsOneCopyWithTheQueueEachFrameDestroyedWithTheScript () {
		Renderer renderer = game ["RenderQueue"].GetComponent<Renderer> ();
		// Reading material makes the renderer use its own copy of the shared material; a frame
		// later the same copy must still be in use, carrying queue 3000 while the shared one keeps
		// 0.
		Material first = renderer.material;
		game.Run ("wait 0.1");
		Assert.Same (first, renderer.material);
		Assert.NotSame (renderer.sharedMaterial, renderer.material);
		Assert.Equal (3000, renderer.material.renderQueue);
		Assert.Equal (0, renderer.sharedMaterial.renderQueue);
		UnityEngine.Object.Destroy (game ["RenderQueue"].GetComponent<SetRenderQueue> ());
		// Compared with == because Unity's overload reports a destroyed object as null.
		Assert.True (renderer.material == null);
	}
}
