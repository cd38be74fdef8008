/*
 * Holds one nested data class whose properties each read and write a private backing field with no
 * checks or conversions, so callers fill it property by property.
 */
namespace conditie
{
    public class classes
    {
        public class clGrafiek
        {
            private string _sTitel;
            private string[] _XValues;
            private double[] _YValues;
            private int _iGrafiek;
            private string _idChart;
            private string _sGroep;
            private int _iBedrag;

            public string sTitel { get { return _sTitel; } set { _sTitel = value; } }
            /// <summary>
            /// These array setters keep the reference passed in, so later changes the caller makes
            /// to that array show through the properties.
            /// </summary>
            public string[] XValues { get { return _XValues; } set { _XValues = value; } }
            public double[] YValues { get { return _YValues; } set { _YValues = value; } }
            public int iGrafiek { get { return _iGrafiek; } set { _iGrafiek = value; } }
            public string idChart { get { return _idChart; } set { _idChart = value; } }
            public string sGroep { get { return _sGroep; } set { _sGroep = value; } }
            public int iBedrag { get { return _iBedrag; } set { _iBedrag = value; } }

            /// <summary>
            /// Fields start at their defaults: null for the strings and arrays, zero for the
            /// integers.
            /// </summary>
            public clGrafiek()
            {
            }
        }
    }
}
