/*
 * Drives the Player on its default desktop platform at 160 dpi through mouse commands and checks
 * the lines show prints. PlayerRun.ToViewer waits out the splash and clicks its button, and
 * ShowBar followed by one of the button constants presses a bar button. Mouse y counts from the
 * bottom, while GUI rects in the output count from the top.
 */
using System.Linq;
using Xunit;
using static Tests.PlayerRun;

namespace Tests
{
	// The splash and the viewer on the Player's default (desktop) platform.
	public class DesktopTests
	{
		// On the bar shown at y = 5: info, first, prev, next and last, 53 px each from x = 267.5.
		const string ShowBar = "click 100 300\nwait 1\n";
		/// <summary>
		/// Buttons are 53 px wide from x = 267.5, so info ends at 320.5, first at 373.5, prev at
		/// 426.5, next at 479.5 and last at 532.5; y = 30 falls in the button row from 10 to 63.
		/// </summary>
		const string Info = "click 290 30\nwait 1\n", First = "click 340 30\nwait 1\n", Prev = "click 400 30\nwait 1\n";
		const string Next = "click 450 30\nwait 1\n", Last = "click 500 30\nwait 1\n";

		[Fact]
		public void SplashFadesToTheBeachAndItsButtonLoadsTheViewerOnceFullyShown()
		{
			string output = Run("screen 1000 600\nwait 1\nshow\nwait 4\nshow\nwait 1.3\nshow\nclick 500 300\nwait 0.5\nshow\n"
				+ "click 300 300\nwait 1\nshow\nclick 500 300\nwait 1\n");

			// On 1000 by 600 the 800 px splash is centred at x = 100, and the 68 by 120 button
			// sits at (1000 - 68) / 2 = 466 and (600 - 120) / 2 = 240.
			Assert.Equal(new[]
			{
				"splash splash (100, 0, 800, 600) 0.5",
				"splash beach (100, 0, 800, 600) 0.46",
				"splash beach (100, 0, 800, 600) 1.01",
				"splash beach (100, 0, 800, 600) 1.01",
				"splash beach (100, 0, 800, 600) 1.01"
			}, Lines(output, "splash"));
			Assert.Equal(new[]
			{
				"boton - (466, 240, 68, 120) 0",
				"boton - (466, 240, 68, 120) 0",
				"boton - (466, 240, 68, 120) 0.4",
				"boton - (466, 240, 68, 120) 1",
				"boton - (466, 240, 68, 120) 1"
			}, Lines(output, "boton"));
			// Neither the click while the button faded in nor the one beside it left the splash.
			Assert.EndsWith("1\nLoadLevel viewer\n", output);
		}

		[Fact]
		public void ViewerOpensOnPageZeroFittedOrAtNativeSizeWithTheBarHidden()
		{
			string fitted = Run(ToViewer + "show\n");
			string native = Run("screen 1600 2000\nwait 7\nclick 800 1000\nwait 1\nshow\n");

			// The fitted page is a third of its native 1200 by 1800, centred at x = 200, and the
			// 265 by 63 bar waits at y = -63, just below the screen; a 1600 by 2000 screen holds
			// the native page centred.
			Assert.Contains("page1 MR-Sketchbook0 (200, 0, 400, 600) 0.5\ntransbar - (267.5, -63, 265, 63) 0.25\n", fitted);
			Assert.Contains("page1 MR-Sketchbook0 (200, 100, 1200, 1800) 0.5\n", native);
		}

		[Fact]
		public void SingleClickSlidesTheBarInThenOut()
		{
			string output = Run(ToViewer + "click 100 300\nwait 0.1\nshow\nwait 0.5\nshow\nclick 100 300\nwait 1\nshow\n");

			// The bar has not moved 0.1 s after the click and is up at 5 by 0.6 s; info sits 5 px
			// above the bar's bottom edge.
			Assert.Equal(new[] { "transbar - (267.5, -63, 265, 63) 0.25", "transbar - (267.5, 5, 265, 63) 0.25", "transbar - (267.5, -63, 265, 63) 0.25" },
				Lines(output, "transbar"));
			Assert.Equal(new[] { "info - (267.5, -58, 53, 53) 0.5", "info - (267.5, 10, 53, 53) 0.5", "info - (267.5, -58, 53, 53) 0.5" },
				Lines(output, "info"));
			Assert.Equal("last - (479.5, 10, 53, 53) 0.5", Lines(output, "last")[1]);
		}

		[Fact]
		public void BarButtonsTurnPagesWithinBoundsAndOnlyOnAReleaseOnTheSameButton()
		{
			string output = Run(ToViewer + ShowBar + Prev + "show\n" + ShowBar + Next + "show\n" + ShowBar + "down 450 30\nup 400 30\nwait 1\nshow\n"
				+ ShowBar + Last + "show\n" + ShowBar + Next + "show\n" + ShowBar + Prev + "show\n" + ShowBar + First + "show\n");

			// Prev at page 0 and next at page 13 change nothing, and pressing next but releasing
			// on prev turns no page.
			Assert.Equal(new[] { 0, 1, 1, 13, 13, 12, 0 }.Select(page => "page1 MR-Sketchbook" + page + " (200, 0, 400, 600) 0.5"),
				Lines(output, "page1"));
		}

		[Fact]
		public void LastPageOpensTheLinkOnce0Point9SecondsLater()
		{
			string output = Run(ToViewer + ShowBar + "click 500 30\nwait 0.8\nshow\nwait 0.2\nshow\n" + ShowBar + First + ShowBar + Last + "wait 2\n");

			// No link 0.8 s after reaching the last page, one by 1 s, and none on reaching it
			// again.
			Assert.Equal(new[]
			{
				"page1 MR-Sketchbook13 (200, 0, 400, 600) 0.5",
				"OpenURL https://www.facebook.com/examplepage",
				"page1 MR-Sketchbook13 (200, 0, 400, 600) 0.5"
			}, Lines(output, "page1", "OpenURL"));
		}
	

		[Fact]
		public void InfoPanelFadesInBlocksTheBarClosesOnAClickAndOpensItsLink()
		{
			string output = Run(ToViewer + ShowBar + Info + "show\nclick 450 30\nwait 0.2\nshow\nwait 1\nshow\n" + Info + "click 400 188\nwait 1\n");

			Assert.Equal(9, Lines(output, "label", "button").Length / 2);
			// The panel covers the screen, so the click on next beneath it leaves page 0. The
			// click at y = 188 is 600 - 188 = 412 from the top, inside the button from 392 to 433.
			Assert.Equal(new[]
			{
				"texture (0, 0, 800, 600) white 1",
				"label (25, 10, 750, 1920) SINOPSIS 1",
				"texture (0, 0, 800, 600) white 0.5",
				"label (25, 10, 750, 1920) SINOPSIS 0.5",
				"OpenURL https://www.facebook.com/ejemplocomic"
			}, Lines(output, "texture", "label (25, 10,", "OpenURL"));
			Assert.Equal(new[] { "button (25, 392, 750, 41) https://www.facebook.com/ejemplocomic 1", "button (25, 392, 750, 41) https://www.facebook.com/ejemplocomic 0.5" },
				Lines(output, "button"));
			Assert.All(Lines(output, "page1"), line => Assert.StartsWith("page1 MR-Sketchbook0 ", line));
		}

		[Fact]
		public void InfoPanelScrollsByDragOnlyWhileItOverflows()
		{
			string output = Run("screen 320 480\nwait 7\nclick 160 240\nwait 1\nclick 100 300\nwait 1\nclick 50 30\nwait 1\nshow\n"
				+ "down 100 100\nmove 100 150\nshow\nmove 100 400\nshow\nmove 100 470\nshow\nup 100 470\n"
				+ "down 100 400\nmove 100 300\nshow\nmove 100 100\nshow\nmove 100 0\nshow\nup 100 0\nwait 0.1\nshow\n");

			// The button follows the drag, 50 px for 50 px, but goes no higher than 396 and no
			// lower than 696.
			Assert.Equal(new[] { 696, 646, 396, 396, 496, 696, 696, 696 }.Select(y => "button (25, " + y + ", 270, 41) https://www.facebook.com/ejemplocomic 1"),
				Lines(output, "button"));
			Assert.Equal("label (25, -290, 270, 1920) SINOPSIS 1", Lines(output, "label")[2 * 8]);
		}

		[Fact]
		public void DoubleClickOpensTheThumbnailGridAndAThumbnailTurnsToItsPage()
		{
			string output = Run(ToViewer + "click 100 300\nclick 100 300\nwait 0.2\nshow\nwait 1\nshow\nclick 115 530\nwait 0.5\nshow\n"
				+ "click 60 530\nwait 0.2\nshow\nwait 1\nshow\n");

			string[] grid = Lines(output, "texture");
			// The click at x = 115 falls between the thumbnails at 6 to 110 and 120 to 224 and
			// picks nothing; x = 60 picks cap2m_2 and page 2, and the grid fades out.
			Assert.Equal(new[] { "texture (0, 0, 800, 600) black 0.55", "texture (0, 0, 800, 600) black 1", "texture (0, 0, 800, 600) black 1", "texture (0, 0, 800, 600) black 0.5" },
				grid.Where(line => line.Contains(" black ") && !line.Contains("(0, 0, 0, 0)")));
			// Seven thumbnails a row, 114 px apart from x = 6, with the second row at y = 124.
			Assert.Equal(new[] { "(6, 10,", "(120, 10,", "(234, 10,", "(348, 10,", "(462, 10,", "(576, 10,", "(690, 10,", "(6, 124,", "(120, 124,", "(234, 124,", "(348, 124,", "(462, 124," }
				.Select((at, i) => "texture " + at + " 104, 104) cap2m_" + (i + 2) + " 1"), grid.Skip(16).Take(12));
			Assert.Equal(new[] { 0, 0, 0, 2, 2 }.Select(page => "page1 MR-Sketchbook" + page + " (200, 0, 400, 600) 0.5"), Lines(output, "page1"));
			Assert.All(Lines(output, "transbar"), line => Assert.Equal("transbar - (267.5, -63, 265, 63) 0.25", line));
			Assert.DoesNotContain(output.Split("page1").Last().Split('\n'), line => line.StartsWith("texture"));
		}

		[Fact]
		public void ThumbnailGridScrollsWhileItOverflowsAndADragPicksNoPage()
		{
			string output = Run("screen 320 480\nwait 7\nclick 160 240\nwait 1\nclick 100 300\nclick 100 300\nwait 1\n"
				+ "down 100 100\nmove 100 400\nup 100 400\nwait 0.1\nshow\ndown 100 400\nmove 100 100\nup 100 100\nwait 0.1\nshow\n");

			// Dragging 300 px down moves cap2m_13 from 280 to 580, and the page stays.
			Assert.Equal(new[] { "texture (165, 280, 104, 104) cap2m_13 1", "texture (165, 580, 104, 104) cap2m_13 1" },
				Lines(output, "texture").Where(line => line.Contains("cap2m_13")));
			Assert.All(Lines(output, "page1"), line => Assert.StartsWith("page1 MR-Sketchbook0 ", line));
		}

		[Fact]
		public void ScreenRotationRefitsThePageRecentresTheBarAndRelaysTheInfoAndTheGrid()
		{
			string output = Run(ToViewer + ShowBar + Info + "screen 600 800\nwait 0.1\nshow\nclick 300 400\nwait 1\nclick 300 400\nclick 300 400\nwait 1\nshow\n");

			// On 600 by 800 the page fits by height, 1200 × 800 / 1800 = 533.33 wide at (600 -
			// 533.33) / 2 = 33.33; the bar re-centres at 167.5 and the label is 600 - 2 × 25 = 550
			// wide.
			Assert.Equal("page1 MR-Sketchbook0 (33.33, 0, 533.33, 800) 0.5", Lines(output, "page1")[0]);
			Assert.Equal("transbar - (167.5, 5, 265, 63) 0.25", Lines(output, "transbar")[0]);
			Assert.Equal("label (25, 10, 550, 1920) SINOPSIS 1", Lines(output, "label")[0]);
			Assert.Contains("texture (20, 10, 104, 104) cap2m_2 1", Lines(output, "texture"));
		}

		[Fact]
		public void EscapeEndsTheProgramAtOnce()
		{
			int exitCode;
			string output = Run(ToViewer + "key Escape\nshow\n", out exitCode);

			// Only the viewer's load is printed before the exit, and the exit code is not zero.
			Assert.Equal("LoadLevel viewer\n", output);
			Assert.NotEqual(0, exitCode);
		}
	}
}
