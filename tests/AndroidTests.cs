/*
 * Drives the Player as an Android device through touch scripts and checks the lines show prints,
 * each run in a fresh process. Most runs set 320 dpi, where Density is 2, so sizes double the
 * desktop ones. Tap, Swipe and Pages build the commands and read page names back; each touch
 * command is one frame, and a wait of 1 runs 50.
 */
using System;
using System.Linq;
using Xunit;
using static Tests.PlayerRun;

namespace Tests
{
	// The splash and the viewer with platform android, driven by touches.
	public class AndroidTests
	{
		// At 320 dpi (d = 2) on 800×600: the bar at (150, 10, 500, 120) once shown, its 100 px buttons from x = 150.
		const string ToViewer = "platform android\ndpi 320\nwait 7\ntouch 0 began 400 300\ntouch 0 ended 400 300\nwait 1\n";

		static string Tap(int x, int y)
		{
			return "touch 0 began " + x + " " + y + "\ntouch 0 ended " + x + " " + y + "\nwait 1\n";
		}

		/// <summary>
		/// One frame per x at y 300: Swipe(500, 470) covers 30 px in two frames from down to up.
		/// </summary>
		static string Swipe(params int[] xs)
		{
			return "touch 0 began " + xs[0] + " 300\n" + string.Concat(xs.Skip(1).Select(x => "touch 0 moved " + x + " 300\n"))
				+ "touch 0 ended " + xs.Last() + " 300\nwait 1\nshow\n";
		}

		static string[] Pages(string output)
		{
			return Lines(output, "page1").Select(line => line.Split(' ')[1]).ToArray();
		}

		[Fact]
		public void DensityScalesTheSplashButtonAndCapsTheBarButtons()
		{
			// The button is 68 by 120 doubled, centred on 800 by 600: x = (800 - 136) / 2 = 332
			// and y = (600 - 240) / 2 = 180; the tap at (100, 100) misses it.
			string output = Run("platform android\ndpi 320\nwait 7\nshow\n" + Tap(100, 100) + "show\n" + Tap(400, 300) + "show\n");

			Assert.Equal(new[] { "boton - (332, 180, 136, 240) 1", "boton - (332, 180, 136, 240) 1" }, Lines(output, "boton"));
			Assert.Contains("LoadLevel viewer\npage1 MR-Sketchbook0 (200, 0, 400, 600) 0.5\ntransbar - (150, -120, 500, 120) 0.25\n"
				+ "info - (150, -110, 100, 100) 0.5\nfirst - (250, -110, 100, 100) 0.5\n", output);
		}

		[Fact]
		public void SingleTapSlidesTheBarInAndOutAMovedFingerIsNoTapAndADoubleTapOpensTheGrid()
		{
			string output = Run(ToViewer + Tap(100, 300) + "show\n" + Tap(100, 300) + "show\n" + Swipe(100, 115) + Tap(100, 300)
				+ "touch 0 began 100 300\ntouch 0 ended 100 300\ntouch 0 began 100 300\ntouch 0 ended 100 300\nwait 1\nshow\n");

			// The bar is shown, then hidden, then still hidden after the 15 px swipe, then shown
			// by the single tap; the double tap after it opens the black grid and leaves the bar.
			Assert.Equal(new[] { 10, -120, -120, 10 }.Select(y => "transbar - (150, " + y + ", 500, 120) 0.25"), Lines(output, "transbar"));
			Assert.Contains("texture (0, 0, 800, 600) black 1\n", output);
		}
	
		[Fact]
		public void TouchedBarButtonsTurnPagesTrackingOneFingerAndTheBarsEmptyPartSwallowsATouch()
		{
			string output = Run(ToViewer + Tap(100, 300) + Tap(500, 70) + "show\n" + Tap(400, 70) + Tap(400, 70) + "show\n" + Tap(600, 70) + Tap(500, 70) + "show\n"
				+ Tap(300, 70) + "show\ntouch 0 began 500 70\ntouch 0 ended 400 70\nwait 1\nshow\n"
				+ "touch 0 began 500 70\ntouch 0 stationary 500 70 1 began 400 70\ntouch 0 ended 500 70 1 ended 400 70\nwait 1\nshow\n" + Tap(400, 15) + "show\n");

			// Buttons lie 100 px apart from x = 150, so 400 is prev and 500 is next; a touch
			// ending on another button turns nothing, and of two fingers only finger 0's release
			// counts. At y = 15 the touch is on the bar but below the buttons, so the page and the
			// bar stay.
			Assert.Equal(new[] { "MR-Sketchbook1", "MR-Sketchbook0", "MR-Sketchbook13", "MR-Sketchbook0", "MR-Sketchbook0", "MR-Sketchbook1", "MR-Sketchbook1" }, Pages(output));
			Assert.All(Lines(output, "transbar"), line => Assert.Equal("transbar - (150, 10, 500, 120) 0.25", line));
		}

		[Fact]
		public void InfoPanelOpensScrollsAndClosesByTouch()
		{
			string output = Run("platform android\nscreen 320 480\nwait 7\n" + Tap(160, 240) + Tap(100, 300) + Tap(50, 30) + "show\n"
				+ "touch 0 began 100 100\ntouch 0 moved 100 200\ntouch 0 ended 100 200\nshow\n"
				+ "touch 0 began 100 300\ntouch 0 moved 100 250\ntouch 0 ended 100 250\nshow\n" + Tap(100, 300) + "show\n");

			// At 160 dpi on 320 by 480 the panel follows the finger: 100 px up moves the button
			// from 696 to 596, 50 px down brings it to 646, and the last tap closes it.
			Assert.Equal(new[] { 696, 596, 646 }.Select(y => "button (25, " + y + ", 270, 41) https://www.facebook.com/ejemplocomic 1"), Lines(output, "button"));
			Assert.Equal(4, Lines(output, "page1").Length);
		}

		[Fact]
		public void QuickSwipeTurnsThePageAndASlowDragDoesNot()
		{
			string output = Run(ToViewer + Swipe(500, 470) + Swipe(300, 320) + Swipe(300, 320) + Swipe(500, 490, 480, 470, 460));

			// 30 px leftwards in two frames turns forward, 20 px rightwards turns back and does
			// nothing at page 0, and 40 px over five frames turns nothing.
			Assert.Equal(new[] { "MR-Sketchbook1", "MR-Sketchbook0", "MR-Sketchbook0", "MR-Sketchbook0" }, Pages(output));
		}

		[Fact]
		public void PinchZoomsBetweenFittedAndNativeSizeAndOneFingerPansTheEnlargedPage()
		{
			string output = Run(ToViewer + "touch 0 began 300 300 1 began 500 300\ntouch 0 moved 250 300 1 moved 550 300\nshow\n"
				+ "touch 0 moved 100 300 1 moved 700 300\nshow\ntouch 0 moved 0 300 1 moved 800 300\nshow\ntouch 0 ended 0 300 1 ended 800 300\nwait 0.5\n"
				+ "touch 0 began 400 300\ntouch 0 moved 450 300\nshow\ntouch 0 moved 900 300\nshow\ntouch 0 moved 100 300\nshow\ntouch 0 ended 100 300\nwait 1\n"
				+ Swipe(500, 470) + "touch 0 began 0 300 1 began 800 300\ntouch 0 moved 200 300 1 moved 600 300\nshow\ntouch 0 moved 390 300 1 moved 410 300\nshow\n");

			// Growth stops at the native 1200 by 1800; a one-finger pan moves x by the finger's 50
			// px, then stops at 0 and at 800 - 1200 = -400; the swipe leaves the enlarged page,
			// and pinching in stops at the fitted size.
			Assert.Equal(new[]
			{
				"(133.33, -100, 533.33, 800)", "(-66.67, -400, 933.33, 1400)", "(-66.67, -400, 1200, 1800)",
				"(-16.67, -400, 1200, 1800)", "(0, -400, 1200, 1800)", "(-400, -400, 1200, 1800)", "(-400, -400, 1200, 1800)",
				"(66.67, 0, 666.67, 1000)", "(200, 0, 400, 600)"
			}.Select(at => "page1 MR-Sketchbook0 " + at + " 0.5"), Lines(output, "page1"));
		}

		[Fact]
		public void ASlowPinchOfUnderAPixelAFrameStillZooms()
		{
			// Each step moves the fingers 0.4 px apart or together: 200 px, then 201.2 px, then 199.6 px between them.
			string Spread(double d) => FormattableString.Invariant($"touch 0 moved {300 - d} 300 1 moved {500 + d} 300\n");
			string output = Run(ToViewer + "touch 0 began 300 300 1 began 500 300\n" + Spread(0.2) + Spread(0.4) + Spread(0.6) + "show\n"
				+ Spread(0.4) + Spread(0.2) + Spread(0) + Spread(-0.2) + "show\n");

			Assert.Equal(new[] { "(199.47, -0.8, 401.07, 601.6)", "(200, 0, 400, 600)" }.Select(at => "page1 MR-Sketchbook0 " + at + " 0.5"), Lines(output, "page1"));
		}
	}
}
