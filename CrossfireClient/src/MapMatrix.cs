using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using LanneDex.CrossFire.Common.Objects;

namespace CrossfireClient
{
    public enum CoordinateSystems
    {
        LeftRightIncreaseTopBottomIncrease,
        LeftRightIncreaseTopBottomDecrease,
        LeftToRightDecreaseTopBottomIncrease,
        LeftRightDecreaseTopBottomDecrease
    }
    /// <summary>
    /// Holds the icons of one map and finds which of them overlap, either by comparing rectangles
    /// or by comparing the sets of points each icon covers.
    /// </summary>
    public class MapMatrix
    {
        /// <summary>
        /// Get set Trace.
        /// </summary>
        public TraceListener Trace { get; set; }
        #region read only variables
        public Maps _map;
        public IList<MapsIcons> _mapIcons;
        #endregion
        /// <summary>
        /// Min and max of icon coordinates.
        /// </summary>
        #region get set variables
        public double MinX0 { get; set; }
        public double MaxX0 { get; set; }
        public double MinX1 { get; set; }
        public double MaxX1 { get; set; }
        public double MinY0 { get; set; }
        public double MaxY0 { get; set; }
        public double MinY1 { get; set; }
        public double MaxY1 { get; set; }

        public double IconAreaHeight { get; set; }
        public double IconAreaWidth { get; set; }
        public int IconAreaHeightThreshold { get; set; }
        public int IconAreaWidthThreshold { get; set; }

        public CoordinateSystems CoordinateSystem { get; set; }
        public IList<IconMatrix> _iconMatrixes = new List<IconMatrix>();
        #endregion
        public MapMatrix(Maps map, IList<MapsIcons> mapIcons, int iconAreaHeightThreshold, int iconAreaWidthThreshold)
        {
            _map = map;
            _mapIcons = mapIcons;
            IconAreaHeightThreshold = iconAreaHeightThreshold;
            IconAreaWidthThreshold = iconAreaWidthThreshold;
            // Min and max must be known before the axis directions and the area are worked out,
            // because both of those read them.
            CalculateMinAndMax();
            CalculateCoordinateSystem();
            CalulateIconsArea();
        }
        /// <summary>
        /// matrix nedds to be cleaned up
        /// too much memory used!!!
        /// </summary>
        public void CleanupMatrixes()
        {
            foreach (var m in _iconMatrixes)
            {
                m.CleanupMatrix();
            }
            _iconMatrixes.Clear();
            _iconMatrixes = null;
        }
        /// <summary>
        /// The area spans from the smallest first coordinate to the largest second one, kept
        /// positive whatever the axis direction. For example, MinX0 = 100 and MaxX1 = 400 give a
        /// width of 300, and so does MinX0 = 400 with MaxX1 = 100.
        /// </summary>
        private void CalulateIconsArea()
        {
            if (MinX0 < MaxX1)
            {
                IconAreaWidth = (MaxX1 - MinX0);
            }
            else
            {
                IconAreaWidth = (MinX0 - MaxX1);
            }
            if (MinY0 > MaxY1)
            {
                IconAreaHeight = (MinY0 - MaxY1);
            }
            else
            {
                IconAreaHeight = (MaxY1 - MinY0);
            }
            Console.WriteLine(string.Format("CalulateIconsArea: IconAreaWidth={0}", IconAreaWidth));
            Console.WriteLine(string.Format("CalulateIconsArea: IconAreaHeight={0}", IconAreaHeight));
        }
        /// <summary>
        /// Finds the smallest and largest value of each of the four icon coordinates across all
        /// icons. The first icon seeds all eight values, so with an empty icon list they all stay
        /// 0.
        /// </summary>
        private void CalculateMinAndMax()
        {
            int index = 0;
            foreach (var mapIcon in _mapIcons)
            {
                if (index == 0)
                {
                    index++;
                    MinX0 = MaxX0 = mapIcon.X0;
                    MinX1 = MaxX1 = mapIcon.X1;
                    MinY0 = MaxY0 = mapIcon.Y0;
                    MinY1 = MaxY1 = mapIcon.Y1;
                }
                else
                {
                    if (mapIcon.X0 < MinX0)
                    {
                        MinX0 = mapIcon.X0;
                    }
                    if (mapIcon.X0 > MaxX0)
                    {
                        MaxX0 = mapIcon.X0;
                    }
                    if (mapIcon.X1 < MinX1)
                    {
                        MinX1 = mapIcon.X1;
                    }
                    if (mapIcon.X1 > MaxX1)
                    {
                        MaxX1 = mapIcon.X1;
                    }
                    if (mapIcon.Y0 < MinY0)
                    {
                        MinY0 = mapIcon.Y0;
                    }
                    if (mapIcon.Y0 > MaxY0)
                    {
                        MaxY0 = mapIcon.Y0;
                    }
                    if (mapIcon.Y1 < MinY1)
                    {
                        MinY1 = mapIcon.Y1;
                    }
                    if (mapIcon.Y1 > MaxY1)
                    {
                        MaxY1 = mapIcon.Y1;
                    }
                }
            }
            Console.WriteLine(string.Format("CalculateMinAndMax: MinX0={0}; MinX1={1};  MaxX0={2};  MaxX1={3}", MinX0, MinX1, MaxX0, MaxX1));
            Console.WriteLine(string.Format("CalculateMinAndMax: MinY0={0}; MinY1={1};  MaxY0={2};  MaxY1={3}", MinY0, MinY1, MaxY0, MaxY1));
        }
        private void CalculateCoordinateSystem()
        {
            // The axis directions are taken from the smallest first and second coordinates. If
            // MinX0 is less than MinX1, x is taken as increasing left to right, and if MinY0 is
            // greater than MinY1, y is taken as decreasing top to bottom. Equal values fall into
            // the "Decrease" x branch and the "Increase" y branch.
            if (MinX0 < MinX1)
            {
                if (MinY0 > MinY1)
                {
                    CoordinateSystem = CoordinateSystems.LeftRightIncreaseTopBottomDecrease;
                }
                else
                {
                    CoordinateSystem = CoordinateSystems.LeftRightIncreaseTopBottomIncrease;
                }
            }
            else
            {
                if (MinY0 > MinY1)
                {
                    CoordinateSystem = CoordinateSystems.LeftRightDecreaseTopBottomDecrease;
                }
                else
                {
                    CoordinateSystem = CoordinateSystems.LeftToRightDecreaseTopBottomIncrease;
                }
            }
            Console.WriteLine(string.Format("CalculateCoordinateSystem: {0}", CoordinateSystem.ToString()));
        }

        private void CreateIconMatrixes()
        {
            _iconMatrixes = new List<IconMatrix>();
            foreach(var mic in _mapIcons)
            {
                _iconMatrixes.Add(new IconMatrix(CoordinateSystem, mic));
            }
        }
        /// index of icons overlapping each other
        /// dictionary key and value are both the object id of an overlapping icon
        public IDictionary<int, int> CalculateIfOverlappingIcons()
        {
            IDictionary<int, int> iconIndex = null;
            /// if the icon area is wider or higher than the thresholds perform calculation this way!
            if ((IconAreaWidth > IconAreaWidthThreshold) ||
                (IconAreaHeight > IconAreaHeightThreshold))
            {
                foreach(var icon in _mapIcons)
                {
                    // Icons that share an object id are never compared with each other, so an icon
                    // is not reported as overlapping itself. Every icon must carry an "ObjectID"
                    // tag that holds a boxed int, or the cast throws.
                    var otherIcons = _mapIcons.Where(i => (int)i.Tag["ObjectID"] != (int)icon.Tag["ObjectID"]);
                    // Each pair is visited in both orders. The corner checks only ask whether a
                    // corner of the second icon lies inside the first, so the reverse order
                    // catches the case where the first icon's corner lies inside the second.
                    foreach(var otherIcon in otherIcons)
                    {
                        bool overlapp = false;
                        if (CoordinateSystem == CoordinateSystems.LeftRightIncreaseTopBottomIncrease)
                        {
                            overlapp = LeftRightIncreaseToTopBottomIncreaseOverlapp(icon, otherIcon);
                        }
                        else if (CoordinateSystem == CoordinateSystems.LeftRightIncreaseTopBottomDecrease)
                        {
                            overlapp = LeftRightIncreaseToTopBottonDecreaseOverlapp(icon, otherIcon);
                        }
                        else if (CoordinateSystem == CoordinateSystems.LeftToRightDecreaseTopBottomIncrease)
                        {
                            overlapp = LeftToRightDecreaseToTopBottomIncrease(icon, otherIcon);
                        }
                        else if(CoordinateSystem == CoordinateSystems.LeftRightDecreaseTopBottomDecrease)
                        {
                            overlapp = LeftToRightDecreaseToTopToBottomDecrease(icon, otherIcon);
                        }
                        if (overlapp)
                        {
                            if (iconIndex == null)
                            {
                                iconIndex = new Dictionary<int, int>();
                            }
                            // Adding an id that is already present would throw, so each id is
                            // added only once, however many icons it overlaps.
                            int objectID1 = (int)icon.Tag["ObjectID"];
                            if (!iconIndex.ContainsKey(objectID1))
                            {
                                iconIndex.Add(objectID1, objectID1);
                            }
                            int objectID2 = (int)otherIcon.Tag["ObjectID"];
                            if (!iconIndex.ContainsKey(objectID2))
                            {
                                iconIndex.Add(objectID2, objectID2);
                            }
                        }
                    }
                }
            }
            else
            {
                /// now create all icon matrixes
                CreateIconMatrixes();
                if ((_iconMatrixes != null) && (_iconMatrixes.Count > 0))
                {
                    /// every matrix has an icon that can be compared
                    /// to the other icons matrix already created
                    for (int i = 0; i < _iconMatrixes.Count; i++)
                    {
                        IconMatrix im1 = _iconMatrixes[i];
                        // Starting at i + 1 compares each pair only once. That is enough here
                        // because a shared point is symmetric.
                        for (int o = i + 1; o < _iconMatrixes.Count; o++)
                        {
                            IconMatrix im2 = _iconMatrixes[o];
                            if (im1.IconsOverlapp(im2))
                            {
                                /// write icon id to list of icons that overlapp!
                                if (iconIndex == null)
                                {
                                    // The starting capacity only reserves room and does not limit
                                    // how many ids can be added.
                                    iconIndex = new Dictionary<int, int>(1000);                                     
                                }
                                int objectID1 = (int)im1.MapIcon.Tag["ObjectID"];
                                if (!iconIndex.ContainsKey(objectID1))
                                {
                                    iconIndex.Add(objectID1, objectID1);
                                }
                                int objectID2 = (int)im2.MapIcon.Tag["ObjectID"];
                                if (!iconIndex.ContainsKey(objectID2))
                                {
                                    iconIndex.Add(objectID2, objectID2);
                                }
                            }
                        }
                    }
                }
            }
            return iconIndex;
        }
        /// <summary>
        /// this logic calculates if icons overlapp in both x and y coordinates 
        /// is depending actually on the corrdinate system
        /// there is 4 different coordinate systems, two x coordinates
        /// and two y coordinates.
        /// the x coordinates are always left and right, but the coordinates themself depends on the (x,y) = (0,0) for
        /// the image. by default (x,y) = (0,0) is at the left top corner and x increases to the right and y increases equally to
        /// the bottom. that is what we call the standard coordinate system. but it can be altered to that y decreases to the bottom
        /// and x decreases to the right. that is derived from the geometry that is used to draw the image
        /// Another permutation is that (x,y) = (0,0) is positioned to the right bottom of the image. Then x increases to the left
        /// and y deceses to the top in y axis, which makes for a much more complicated matrix calculation.
        /// Anyhow icon objects is defined in relation to these two coordinate systems and are using an arbitrary square, min max
        /// coordinate system defined in direction left to right, top bottom relative its origo. that make it possible for us
        /// to describe all coordinates.
        /// Given one coordinate system and the geometry of the canvas coordinates:
        /// 1.) we can be able to ditermine the relation of the coordinate system to the canvas coordinate system
        /// 2.) we can be able to map all icon objects in the icon coordinate system to the canvas system. and calculate where
        /// icon objects is relative to the canvas coordinate system.
        /// 3.) when all icons is properly placed within its square coordinate space, it is matter of calculating overlap that
        /// mainly use the standard coordinate system, so all icons are transformed into that coordinate system and calculations is done.
        /// Or in any case, the calculations of overlap must be done in the standard coordinate system.
        /// cs1 defines x0,y0 coordinate min
        /// cs2 defines x1,y1 coordinate max
        /// with these two coordinates we have a square that it is matter
        /// of calculating if other squares overlapp it. we could describe the radius
        /// but that will introduce anomalies of the calculation that in the end producduces a distance vector 
        /// that needs to have both the radius refer to actually read the bitmask to calculate the overlap.
        /// that we avoid by using squares!
        /// 
        /// in this method we are using the standard coordinate system, but we both solutions in one method
        /// to try to understand how the calculation is done.
        /// </summary>
        private bool LeftRightIncreaseToTopBottomIncreaseOverlapp(MapsIcons icon1, MapsIcons icon2)
        {
            // The first test asks whether the ranges of both icons overlap on both axes; the
            // others ask whether one corner of icon2 lies strictly inside icon1. The
            // comparisons are strict, so icons that only touch along an edge or a corner do not
            // count as overlapping.
            if ((icon2.X0 < icon1.X1) && (icon2.X1 > icon1.X0) &&
                (icon2.Y0 < icon1.Y1) && (icon2.Y1 > icon1.Y0))
            {
                return true;
            }
            if ((icon2.X1 > icon1.X0) && (icon2.X1 < icon1.X1) &&
                (icon2.Y1 > icon1.Y0) && (icon2.Y1 < icon1.Y1))
            {
                return true;
            }
            if ((icon2.X1 > icon1.X0) && (icon2.X1 < icon1.X1) &&
                (icon2.Y0 < icon1.Y1) && (icon2.Y0 > icon1.Y0))
            {
                return true;
            }
            if ((icon2.X0 > icon1.X0) && (icon2.X0 < icon1.X1) &&
                (icon2.Y1 > icon1.Y0) && (icon2.Y1 < icon1.Y1))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same tests with y decreasing downward, so Y1 is the lower bound and Y0 the upper
        /// bound.
        /// </summary>
        private bool LeftRightIncreaseToTopBottonDecreaseOverlapp(MapsIcons icon1, MapsIcons icon2)
        {
            if ((icon2.X0 < icon1.X1) && (icon2.X1 > icon1.X0) &&
                (icon2.Y0 > icon1.Y1) && (icon2.Y1 < icon1.Y0))
            {
                return true;
            }
            if ((icon2.X1 > icon1.X0) && (icon2.X1 < icon1.X1) &&
                (icon2.Y1 < icon1.Y0) && (icon2.Y1 > icon1.Y1))
            {
                return true;
            }
            if ((icon2.X1 > icon1.X0) && (icon2.X1 < icon1.X1) &&
                (icon2.Y0 < icon1.Y0) && (icon2.Y0 > icon1.Y1))
            {
                return true;
            }
            if ((icon2.X0 > icon1.X0) && (icon2.X0 < icon1.X1) &&
                (icon2.Y1 < icon1.Y0) && (icon2.Y1 > icon1.Y1))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same tests with x decreasing to the right, so X1 is the lower bound and X0 the
        /// upper bound.
        /// </summary>
        private bool LeftToRightDecreaseToTopBottomIncrease(MapsIcons icon1, MapsIcons icon2)
        {
            if ((icon2.X0 > icon1.X1) && (icon2.X1 < icon1.X0) &&
                (icon2.Y0 < icon1.Y1) && (icon2.Y1 > icon1.Y0))
            {
                return true;
            }
            if ((icon2.X1 > icon1.X1) && (icon2.X1 < icon1.X0) &&
                (icon2.Y1 < icon1.Y1) && (icon2.Y1 > icon1.Y0))
            {
                return true;
            }
            if ((icon2.X1 < icon1.X0) && (icon2.X1 > icon1.X1) &&
                (icon2.Y0 > icon1.Y0) && (icon2.Y0 < icon1.Y1))
            {
                return true;
            }
            if ((icon2.X0 < icon1.X0) && (icon2.X0 > icon1.X1) &&
                (icon2.Y1 > icon1.Y0) && (icon2.Y1 < icon1.Y1))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Both axes decrease here, so X1 and Y1 are the lower bounds and X0 and Y0 the upper
        /// bounds.
        /// </summary>
        private bool LeftToRightDecreaseToTopToBottomDecrease(MapsIcons icon1, MapsIcons icon2)
        {
            if ((icon2.X0 > icon1.X1) && (icon2.X1 < icon1.X0) &&
                (icon2.Y0 > icon1.Y1) && (icon2.Y1 < icon1.Y0))
            {
                return true;
            }
            if ((icon2.X1 > icon1.X1) && (icon2.X1 < icon1.X0) &&
                (icon2.Y1 > icon1.Y1) && (icon2.Y1 < icon1.Y0))
            {
                return true;
            }
            if ((icon2.X1 < icon1.X0) && (icon2.X1 > icon1.X1) &&
                (icon2.Y0 > icon1.Y1) && (icon2.Y0 < icon1.Y0))
            {
                return true;
            }
            if ((icon2.X0 < icon1.X0) && (icon2.X0 > icon1.X1) &&
                (icon2.Y1 < icon1.Y0) && (icon2.Y1 > icon1.Y1))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// There is 4 different coordinate systems that can be used to define icons withing the squared coordinate 
        /// system that is used to define icons.
        /// The icon coordinate system is defined as left,right,top,bottom, where left should be x less than right x 
        /// and top should be less than bottom. The icon geometry is defined to square bitmaps that are composed
        /// into a bitmask that describes the figure that is draw inside of the square. Every icon has a specific,
        /// hitmask that defines where the figure is in that square.
        /// Mergin the icon coordinates with the daughter image coordinate system requires that we find out in what
        /// coordinate relationship there is between the coordinate systems.
        /// If we look at the square coordinate system, left matches initial x coordinate and bottom matches initial y coordinte
        /// we then need to determine if 
        /// 1.) first coordinate x increasing or decreasing
        /// 2.) second coordinate x increasing or decreasing
        /// 3.) first coordinate y increasing or decreasing
        /// 4.) second coordinate y increasing or decreasing
        /// 
        /// then we could emedibly determine what coordinate system we have. after that we could transform
        /// all icon objects to match the daughter image coordinate system.
        /// </summary>
        public class IconMatrix
        {
            /// <summary>
            /// iconMatrix has the whole matrix for the aggregated ordered icon matrix points
            /// we could have scanned all those points eventually if we would do all points
            /// that has the icons point more loops that it is worth, we only need to scan all points 
            /// of one icon matrix to look for them in the other
            /// if they then are in fact overlapping, true
            /// </summary>
            public bool IconsOverlapp(IconMatrix iconMatrix)
            {
                // Stops at the first shared point. Each lookup in the HashSet is constant time, so
                // the cost grows with the size of the other icon's point set.
                foreach(int p in iconMatrix._orderedPoints)
                {
                    // Two icons overlap as soon as they share a single whole-number point, so
                    // icons whose edges touch count as overlapping here.
                    if (_orderedPoints.Contains(p))
                    {
                        return true;
                    }
                }
                return false;
            }
            /// <summary>
            /// this mehod cleans up all memory that is used by this
            /// IconMatrix object
            /// </summary>
            public void CleanupMatrix()
            {
                if (_orderedPoints != null)
                {
                    _orderedPoints.Clear();
                }
                _orderedPoints = null;            
            }
            private HashSet<int> _orderedPoints = new HashSet<int>();
            public MapsIcons MapIcon { get; set; }
            /// <summary>
            /// create the matric given the coordinate system
            /// and the map icon
            /// </summary>
            private void Create(CoordinateSystems cs, MapsIcons icon)
            {
                MapIcon = icon;
                // The cast to short drops any fractional part, so the point sets work on
                // whole-number coordinates. For example, 10.7 becomes 10.
                short x0 = (short)icon.X0;
                short x1 = (short)icon.X1;
                short y0 = (short)icon.Y0;
                short y1 = (short)icon.Y1;
                if (cs == CoordinateSystems.LeftRightIncreaseTopBottomIncrease)
                {
                    // The bounds are inclusive at both ends. For example, x from 10 to 12 and y
                    // from 20 to 21 give 3 × 2 = 6 points. If a start value lies past its end in
                    // the loop's direction, the loop adds no points for that icon.
                    for (short x = x0; x <= x1; x++)
                    {
                        for (short y = y0; y <= y1; y++)
                        {
                            _orderedPoints.Add(IconMatrixPoint.GetHashCode(x, y));
                        }
                    }
                }
                else if (CoordinateSystems.LeftRightIncreaseTopBottomDecrease == cs)
                {
                    for(short x = x0; x <= x1; x++)
                    {
                        // Y counts down from y0 to y1 because y decreases top to bottom in this
                        // system.
                        for(short y = y0; y >= y1; y--)
                        {
                            _orderedPoints.Add(IconMatrixPoint.GetHashCode(x, y));
                        }
                    }
                }
                else if (CoordinateSystems.LeftToRightDecreaseTopBottomIncrease == cs)
                {
                    // X counts down from x0 to x1 because x decreases left to right in this
                    // system.
                    for(short x = x0; x >= x1; x--)
                    {
                        for(short y = y0; y <= y1; y++)
                        {
                            _orderedPoints.Add(IconMatrixPoint.GetHashCode(x, y));
                        }
                    }
                }
                else if(CoordinateSystems.LeftRightDecreaseTopBottomDecrease == cs)
                {
                    for (short x = x0; x >= x1; x--)
                    {
                        for (short y = y0; y >= y1; y--)
                        {
                            _orderedPoints.Add(IconMatrixPoint.GetHashCode(x, y));
                        }
                    }
                }
            }
            public IconMatrix(CoordinateSystems cs, MapsIcons icon)
            {                
                Create(cs, icon);
            }
            private class IconMatrixPoint
            {
                public short X { get; set; }
                public short Y { get; set; }
                public IconMatrixPoint(short x, short y)
                {
                    X = x;
                    Y = y;
                }
                /// <summary>
                /// Uses the same packing as the static overload, so a point object and a raw (x, y)
                /// pair give equal hash values.
                /// </summary>
                public override int GetHashCode()
                {
                    return MapMatrix.IconMatrix.IconMatrixPoint.GetHashCode(X, Y);
                }
                public static int GetHashCode(short x, short y)
                {
                    // Packs x into the upper 16 bits and adds y. For example, x = 3 and y = 5 give
                    // 3 × 65536 + 5 = 196613. Both sets must be built with this same formula for
                    // IconsOverlapp to compare them.
                    return ((x << 16) + y);
                }
            }
        } 
    }
}
