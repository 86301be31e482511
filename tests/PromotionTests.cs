/*
 * Checks the cross-promotion panel, the more-games buttons and the rotating promo button by
 * running simulated time and sending click messages, then reading the loaded textures and the
 * OpenURL lines in the captured output. Loaded images are told apart by width: the image for slot
 * i is expected to be i + 1 pixels wide.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PromotionTests : GameTest
{
	[Fact]
	public void CrossPromotionPanelLoadsImagesAndOpensLinks()
	{
		XMLParsingURL panel = Scene.CrossPromotions;
		RawImage[] images = { panel.EntranceAdRawImage, panel.MenuLAd1RawImage, panel.MenuLAd2RawImage, panel.MenuRAd1RawImage, panel.MenuRAd2RawImage };
		string[] ads = { "EntranceAd", "MenuLAd1", "MenuLAd2", "MenuRAd1", "MenuRAd2" };
		Assert.False(Shown(panel.CloseButton));
		// The close button stays hidden until two seconds have run.
		Engine.Run(2);
		Assert.True(Shown(panel.CloseButton));
		for (int i = 0; i < 5; i++)
		{
			Assert.Equal(i + 1, images[i].texture.width);
			panel.gameObject.SendMessage("On" + ads[i] + "Click");
			// Trim drops trailing whitespace so EndsWith tests the latest OpenURL line, the one
			// this click wrote.
			Assert.EndsWith("OpenURL https://play.google.com/store/apps/details?id=com.example." + ads[i].ToLower(), output.ToString().Trim());
		}
	}

	[Fact]
	public void NothingLoadsWithTheNetworkUnreachable()
	{
		Scene.Build();
		// The scene is rebuilt before the network is cut, so after three seconds both textures
		// must still be null while the close button still appears.
		Application.internetReachability = NetworkReachability.NotReachable;
		Engine.Run(3);
		Assert.Null(Scene.CrossPromotions.EntranceAdRawImage.texture);
		Assert.Null(Scene.CrossPromotions.MenuRAd2RawImage.texture);
		Assert.True(Shown(Scene.CrossPromotions.CloseButton));
	}

	[Fact]
	public void MoreGamesButtonsShowTheirImagesAndOpenTheirLinks()
	{
		for (int i = 0; i < 6; i++)
		{
			Assert.Equal(i + 1, Scene.MoreGames[i].GetComponent<Image>().sprite.texture.width);
			Scene.MoreGames[i].gameObject.SendMessage("OnClick");
			Assert.EndsWith("OpenURL https://play.google.com/store/apps/details?id=com.example.game" + (i + 1), output.ToString().Trim());
		}
	}

	[Fact]
	public void PromoButtonsCycleTheSlotAndOpenTheGame()
	{
		// Starting at 2, each new promo is expected to move the shared static slot on by one and
		// wrap after 3, giving 3, 0, 1.
		SpriteButtonLeftPos3.i = 2;
		foreach (int slot in new[] { 3, 0, 1 })
		{
			new GameObject("promo").AddComponent<SpriteButtonLeftPos3>().textureurl = PromoServer.Address + "game1.png";
			Engine.Step();
			Assert.Equal(slot, SpriteButtonLeftPos3.i);
		}
		Scene.PromoButton.gameObject.SendMessage("OnMouseDown");
		Assert.Contains("OpenURL " + Scene.PromoButton.gameurl, output.ToString());
	}
}
