/*
 * Draws the program's list renderers into bitmaps and reads pixels back, and checks how the slip
 * list's data source sorts. Render calls the internal RenderCell through reflection with a white
 * background and no selection, so each renderer's Render runs with its row object and font already
 * set. Inked reports whether anything dark was drawn in an area, so text can be checked without
 * knowing the font's exact pixels. The pixel positions depend on each renderer's layout at the
 * sizes given.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Xunit;
using quaviVio.DataModel;

namespace quaviVio.Tests
{
    /// <summary>
    /// The list's renderers drawing one cell into a bitmap, as the list has them draw, and the
    /// slip list's sort.
    /// </summary>
    public class RendererTests : TestDatabase
    {
        private readonly FastObjectListView listView = new FastObjectListView();

        private Bitmap Render(AbstractRenderer renderer, object rowObject, int width = 90, int height = 30)
        {
            var bitmap = new Bitmap(width, height);
            using (var g = Graphics.FromImage(bitmap))
            {
                // RenderCell is internal to the library and can only be reached through
                // reflection. The empty text and white background mean any other colour must come
                // from the renderer itself.
                typeof(AbstractRenderer).GetMethod("RenderCell", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(renderer, new object[] { listView, g, new Rectangle(0, 0, width, height), rowObject, "", Color.White, false });
            }
            return bitmap;
        }

        private static bool Inked(Bitmap bitmap, Rectangle area)
        {
            // Stops at the first pixel with brightness under 0.5. Black text counts, but fills
            // such as Yellow and Red, at exactly 0.5, and the lighter greens do not.
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (bitmap.GetPixel(x, y).GetBrightness() < 0.5f)
                        return true;
            return false;
        }

        [Fact]
        public void StatusRenderColoursTheMarkerByStatus()
        {
            var colours = new Dictionary<SlipStatusType, Color>
            {
                { SlipStatusType.Completed, Color.LightGreen },
                { SlipStatusType.Incomplete, Color.WhiteSmoke },
                { SlipStatusType.NeedsApproval, Color.Yellow },
                { SlipStatusType.ApprovalRejected, Color.Red },
            };
            foreach (var status in colours)
            {
                // In a 26 by 30 cell the centre pixel (13,15) has the status colour and the corner
                // (2,2) stays white, so the marker sits inside a margin.
                var bitmap = Render(new StatusRender(), new SlipDataClass { Status = (int)status.Key }, 26, 30);
                Assert.Equal(status.Value.ToArgb(), bitmap.GetPixel(13, 15).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(2, 2).ToArgb());
            }
        }

        [Fact]
        public void StatusCountRendererDrawsApprovedPendingAndRejectedBoxes()
        {
            // The counts 4, 2 and 1 are set directly, with an empty slip list.
            var summary = new UserSummaryClass { slipType = (int)SlipType.All, slips = new List<SlipDataClass>(), slipCountApproved = 4, slipCountPending = 2, slipCountRejected = 1 };

            var bitmap = Render(new StatusCountRenderer(), summary);

            // Boxes 26 wide at 3, 32 and 61, from 6 to 24 down.
            Assert.Equal(Color.LightGreen.ToArgb(), bitmap.GetPixel(6, 9).ToArgb());
            Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(35, 9).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(64, 9).ToArgb());
            // (30,15) is in the gap between the first box (x 3 to 28) and the second (from 32), so
            // white there shows the boxes are drawn apart.
            Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(30, 15).ToArgb());
            // Dark pixels inside the first box show that a count is written on it.
            Assert.True(Inked(bitmap, new Rectangle(3, 6, 26, 18)));
        }

        [Fact]
        public void TimeQuantityRendererBoxesTheTimeRedWhileTheTimerRuns()
        {
            var slip = new SlipDataClass { Time = 5400 };

            var stopped = Render(new TimeQuantityRenderer(), slip);
            // While the timer is stopped the time is boxed in PaleGreen at (40,7), and the dark
            // pixels below it are the time's text.
            Assert.Equal(Color.PaleGreen.ToArgb(), stopped.GetPixel(40, 7).ToArgb());
            Assert.True(Inked(stopped, new Rectangle(40, 9, 40, 12)));

            slip.TurnOnOffTimer(true);
            Assert.Equal(Color.Red.ToArgb(), Render(new TimeQuantityRenderer(), slip).GetPixel(40, 7).ToArgb());

            // When the timer setting is off no box is drawn, so the same pixel stays white.
            settings.SettingUseTimer = false;
            Assert.Equal(Color.White.ToArgb(), Render(new TimeQuantityRenderer(), new SlipDataClass { Time = 5400 }).GetPixel(40, 7).ToArgb());
        }

        [Fact]
        public void SlipRendererDrawsTheClientOverTheUser()
        {
            database.UpdateTable("CLIENT", new ClientDataClass { RECID = 4, NN1 = "Acme" });
            AddUser(5, "Ann");
            // Two 80-pixel columns split the 160-pixel row, so the checks below can tell the first
            // column's area from the second's.
            listView.Columns.Add(new OLVColumn { Width = 80 });
            listView.Columns.Add(new OLVColumn { Width = 80 });
            var renderer = new SlipRenderer { listView = listView };

            Bitmap Draw(SlipDataClass slip)
            {
                var bitmap = new Bitmap(160, 40);
                using (var g = Graphics.FromImage(bitmap))
                {
                    g.Clear(Color.White);
                    // Null event arguments are passed, so this renderer has to draw the row from
                    // the graphics, bounds and slip alone.
                    Assert.True(renderer.RenderItem(null, g, new Rectangle(0, 0, 160, 40), slip));
                }
                return bitmap;
            }

            var clientOnly = Draw(new SlipDataClass { ClientID = 4 });
            // With no user, the client text stays in the top half of the first column.
            Assert.True(Inked(clientOnly, new Rectangle(0, 0, 80, 20)));
            Assert.False(Inked(clientOnly, new Rectangle(0, 20, 80, 20)));

            var both = Draw(new SlipDataClass { ClientID = 4, UserID = 5 });
            // With a user the lower half is inked as well, and the second column stays empty.
            Assert.True(Inked(both, new Rectangle(0, 20, 80, 20)));
            Assert.False(Inked(both, new Rectangle(80, 0, 80, 40)));
        }

        [Fact]
        public void SlipDataSourceSortsByTheColumnThenByNewestCreateDate()
        {
            var userColumn = new OLVColumn { AspectName = "UserNickName" };
            var createDateColumn = new OLVColumn { AspectName = "CreateDate" };
            listView.AllColumns.AddRange(new[] { userColumn, createDateColumn });
            listView.Columns.AddRange(new ColumnHeader[] { userColumn, createDateColumn });
            listView.VirtualListDataSource = new SlipDataSource(listView) { SortColumn = createDateColumn };
            var day = new DateTime(2024, 1, 1);
            listView.Objects = new List<SlipDataClass>
            {
                new SlipDataClass { _userNN1 = "Bo", createDate = day, Desc = "b1" },
                new SlipDataClass { _userNN1 = "Al", createDate = day, Desc = "a1" },
                new SlipDataClass { _userNN1 = "Bo", createDate = day.AddDays(2), Desc = "b3" },
                new SlipDataClass { _userNN1 = "Al", createDate = day.AddDays(1), Desc = "a2" },
            };

            // Ascending by user puts Al before Bo. Within each user the newer createDate comes
            // first, so a2 (day + 1) is before a1 (day).
            listView.Sort(userColumn, SortOrder.Ascending);
            Assert.Equal(new[] { "a2", "a1", "b3", "b1" }, Enumerable.Range(0, 4).Select(i => ((SlipDataClass)listView.GetNthItemInDisplayOrder(i).RowObject).Desc));

            // Descending reverses only the users: ties still come newest first, so b3 (day + 2) is
            // before b1.
            listView.Sort(userColumn, SortOrder.Descending);
            Assert.Equal(new[] { "b3", "b1", "a2", "a1" }, Enumerable.Range(0, 4).Select(i => ((SlipDataClass)listView.GetNthItemInDisplayOrder(i).RowObject).Desc));
        }
    }
}
