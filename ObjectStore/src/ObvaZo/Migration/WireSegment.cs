/*
 * Holds a line segment from (X1, Y1) to (X2, Y2) as four floats behind plain get/set properties.
 * As a struct it is copied on assignment, so setting a copy's property leaves the original
 * unchanged.
 */
namespace ObvaZo.Migration
{
    public struct WireSegment
    {
        private float m_x1;

        public float X1
        {
            get { return m_x1; }
            set { m_x1 = value; }
        }

        private float m_y1;

        public float Y1
        {
            get { return m_y1; }
            set { m_y1 = value; }
        }

        private float m_x2;

        public float X2
        {
            get { return m_x2; }
            set { m_x2 = value; }
        }

        private float m_y2;

        public float Y2
        {
            get { return m_y2; }
            set { m_y2 = value; }
        }


    }
}
