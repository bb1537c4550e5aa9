/*
 * Draws the world time map as a clipped background with one marker image placed by absolute
 * bounds. MoveTo stores the place, projects it to view coordinates and either slides the marker
 * there or sets it at once. Because the projection scales with the view's size, the SizeChanged
 * handler projects the stored place again whenever the layout changes.
 */
using System;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// The world time page's map: a plain equirectangular world (longitude -180..180 across,
    /// latitude 90..-90 down) with a marker on the city it last moved to.
    /// </summary>
    class WorldtimeMapView : AbsoluteLayout, IWorldtimeMapView
    {
        private const string ANIMATION_NAME = "ANIMATION_WORLDTIME_MAP";
        private const double MARKER_SIZE = 24;

        private readonly DordarioImage mMarker;
        private double mLatitude = WorldtimePage.MAP_DEFAULT_LATITUDE;
        private double mLongitude = WorldtimePage.MAP_DEFAULT_LONGITUDE;
        private float mVerticalOffset;

        /// <summary>
        /// Point.Zero until a place has been projected; MoveTo treats that value as having no start
        /// point and jumps instead of animating.
        /// </summary>
        public Point LastMovedCoord { get; private set; } = Point.Zero;

        public WorldtimeMapView()
        {
            DordarioTheme theme = App.Model.AppTheme();
            BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_WORLD_MAP_BACKGROUND);
            IsClippedToBounds = true;
            mMarker = new DordarioImage
            {
                Source = theme.GetImageString(AppTheme.IMAGE_WORLD_MARKER),
                AutomationId = "ATImage_MapMarker",
            };
            Children.Add(mMarker);
            SizeChanged += (sender, e) =>
            {
                // Width and Height may not be positive before the first layout, so the stored
                // place is projected again once real sizes arrive.
                LastMovedCoord = Project(mLatitude, mLongitude, mVerticalOffset);
                PlaceMarker(LastMovedCoord);
            };
        }

        public void MoveTo(double latitude, double longitude, float verticalOffset, bool animated, uint duration, int timeZone)
        {
            mLatitude = latitude;
            mLongitude = longitude;
            mVerticalOffset = verticalOffset;
            Point from = LastMovedCoord;
            Point to = Project(latitude, longitude, verticalOffset);
            LastMovedCoord = to;

            this.AbortAnimation(ANIMATION_NAME);
            if (animated && from != Point.Zero)
            {
                // v runs from 0 to 1: halfway through a move from (20,10) to (120,50) the marker
                // sits at (70,30).
                new Animation(v => PlaceMarker(new Point(from.X + (to.X - from.X) * v, from.Y + (to.Y - from.Y) * v)), 0, 1)
                    .Commit(this, ANIMATION_NAME, 16, duration, Easing.CubicInOut);
            }
            else
            {
                PlaceMarker(to);
            }
        }

        /// <summary>
        /// View coordinates of a place; verticalOffset lifts it.
        /// </summary>
        private Point Project(double latitude, double longitude, float verticalOffset)
        {
            double width = Math.Max(Width, 0);
            double height = Math.Max(Height, 0);
            // Example: in a 360 by 160 view, latitude 0 and longitude 0 give (180, 80); the
            // Greenwich default latitude gives a y of about 34.2.
            return new Point((longitude + 180.0) / 360.0 * width, (90.0 - latitude) / 180.0 * height - verticalOffset);
        }

        private void PlaceMarker(Point aPoint)
        {
            // The 24-unit marker box is centred on the point, so its top-left corner is 12 units
            // up and to the left.
            SetLayoutBounds(mMarker, new Rectangle(aPoint.X - MARKER_SIZE / 2, aPoint.Y - MARKER_SIZE / 2, MARKER_SIZE, MARKER_SIZE));
        }
    }
}
