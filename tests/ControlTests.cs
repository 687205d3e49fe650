/*
 * Drives the main menu and the round 1 result screen through Game.Play commands, then checks the
 * printed lines and engine state such as AudioListener.volume. The splash test runs the game
 * twice: once with nothing listening, to see one error, and once against a one-shot HTTP server on
 * loopback port 80, to see the requested path come back in the loaded XML.
 */
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class ControlTests
{
	[Fact]
	public void MusicButtonFlipsTheVolumeAndItself()
	{
		var output = Game.Play("01_MainMenuScene", "look", "click Music On Button", "look", "click Music Off Button", "look");
		// "Music O" matches both the On and the Off button, so each look yields whichever of the
		// two is shown.
		var buttons = Game.SeenEach(output, "Music O");
		Assert.Equal(new[] { "Music On Button", "Music Off Button", "Music On Button" }, buttons);
		Assert.Equal(1, AudioListener.volume);
		// A null scene continues the same game, so this third click turns the volume from 1 to 0.
		Game.Play(null, "click Music On Button");
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void RadioButtonStartsAndStopsTheRadio()
	{
		var output = Game.Play("01_MainMenuScene", "look", "click Radio On Button", "look", "click Radio Off Button", "look");
		Assert.DoesNotContain("has no receiver", output);
		var buttons = Game.SeenEach(output, "Radio O");
		Assert.Equal(new[] { "Radio On Button", "Radio Off Button", "Radio On Button" }, buttons);
		// Skip(1) drops the text before the first scene header, leaving one segment per look; only
		// the middle look should show the radio playing.
		Assert.Equal(new[] { false, true, false }, output.Split("in 01_MainMenuScene").Skip(1).Select(look => look.Contains("playing radio")));
	}

	[Fact]
	public void LinkButtonsOpenTheirPages()
	{
		var output = Game.Play("01_MainMenuScene", "click Privacy Button", "click Radio App Button");
		Assert.Equal(new[] { "http://apps.example/phoneapps/privacy.pdf", "https://play.google.com/store/apps/details?id=com.example.radioapp&hl=en" }, Game.Lines(output, "open url: "));
	}

	[Fact]
	public void ShareButtonsPostTheTotal()
	{
		GameScoreManager.round1score = 300;
		var output = Game.Play("05_Round1CompleteScene", "click Facebook Button", "click Twitter Button");
		// Removing "\r" lets the expected "\n" separators match on any platform's line endings.
		Assert.Contains("facebook: 300\nRESULT\ntwitter: 300\n", output.Replace("\r", ""));
	}

	[Fact]
	public void GameCenterButtonHidesItself()
	{
		Assert.DoesNotContain("Game Center Button", Game.Seen(Game.Play("01_MainMenuScene", "look")));
	}

	// The splash screen's URL, served from this machine (its host is pointed here, see README).
	[Fact]
	public async Task SplashLoadsTheXmlOrSaysWhyNot()
	{
		Assert.Single(Game.Lines(Game.Play("00_SplashScene", "wait 0.1"), "ERROR: "));
		var listener = new TcpListener(IPAddress.Loopback, 80);
		listener.Start();
		var serve = Task.Run(() =>
		{
			using var client = listener.AcceptTcpClient();
			var stream = client.GetStream();
			var request = new byte[4096];
			// A single read of up to 4096 bytes is taken as the whole request; the second
			// space-separated token of the request line is the path.
			var path = Encoding.ASCII.GetString(request, 0, stream.Read(request)).Split(' ')[1];
			var body = "<books><book>" + path + "</book></books>";
			// Content-Length uses body.Length, which equals the byte count because the body is
			// ASCII.
			stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n" + body));
		});
		try
		{
			var output = Game.Play("00_SplashScene", "wait 0.1");
			Assert.Contains("Loaded following XML <books><book>/files/2010/UnityExternalJSONXML/books.xml</book></books>", output);
		}
		finally
		{
			// Stopping the listener in finally frees the port even when the assertion fails.
			listener.Stop();
		}
		// Awaiting only after Stop rethrows any exception from the serving task into the test.
		await serve;
	}
}
