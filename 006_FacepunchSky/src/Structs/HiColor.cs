/*
 * Keeps colors as double-precision RGB and offers a Unity conversion, brightness normalizations
 * and conversion to and from hue, saturation and value. HiColor.hiHSV and HiHSV.hiColor convert in
 * opposite directions, and GetAtLuminance and both setters go through that pair. Luminance uses
 * the weights 0.299, 0.587 and 0.114, which sum to 1, and no member clamps channels, so results
 * may exceed 1.
 */
using System;
using UnityEngine;

namespace Facepunch.Sky.Structs
{
    public struct HiColor
    {
        public double r, g, b;

        /// <summary>
        /// Narrows each channel to float, with alpha fixed at 1.
        /// </summary>
        public Color color
        {
            get
            {
                Color color;
                color.a = 1;
                color.r = (float) r;
                color.g = (float) g;
                color.b = (float) b;
                return color;
            }
        }

        /// <summary>
        /// Dividing by the length and then by the largest result scales the largest channel to 1:
        /// (2, 1, 0) becomes (1, 0.5, 0).
        /// </summary>
        public HiColor maximizedColor
        {
            get
            {
                var l = 1.0 / Math.Sqrt(r * r + g * g + b * b);
                var _r = r * l;
                var _g = g * l;
                var _b = b * l;

                var max = _r > _g ? _r : _g;
                max = max > _b ? max : _b;

                l = 1.0 / max;
                return new HiColor
                    {
                        r = _r * l,
                        g = _g * l,
                        b = _b * l
                    };
            }
        }

        public HiColor luminanceOneScaled
        {
            get
            {
                var luminance = r * 0.299 + g * 0.587 + b * 0.114;
                // A negative luminance returns the color unchanged.
                if (luminance < 0)
                    return this;

                // (0.5, 0.5, 0.5) has luminance 0.5 and becomes (1, 1, 1).
                var l = 1.0 / luminance;
                return new HiColor
                    {
                        r = l * r,
                        g = l * g,
                        b = l * b
                    };
            }
        }

        public HiColor luminanceOne
        {
            get
            {
                var luminance = r * 0.299 + g * 0.587 + b * 0.114;
                if (luminance < 0)
                    return this;

                // Subtracting the smallest channel removes the grey part and leaves one channel at
                // zero.
                var lowest = b < (r < g ? r : g) ? b : (r < g ? r : g);

                var newColor = new HiColor
                    {
                        r = r - lowest,
                        g = g - lowest,
                        b = b - lowest
                    };

                // Adding k to every channel adds k to luminance, since the weights sum to 1, so
                // this lifts luminance to 1: (0.8, 0.4, 0.2) becomes (0.6, 0.2, 0) with luminance
                // about 0.297, then about (1.303, 0.903, 0.703).
                luminance = 1.0 - (newColor.r * 0.299 + newColor.g * 0.587 + newColor.b * 0.114);
                newColor.r += luminance;
                newColor.g += luminance;
                newColor.b += luminance;

                return newColor.luminanceOneScaled;
            }

        }

        /// <summary>
        /// Sets the HSV value, which is the largest channel rather than the weighted luminance, and
        /// keeps hue and saturation: (0.5, 0.25, 0) asked for 1 gives (1, 0.5, 0).
        /// </summary>
        public HiColor GetAtLuminance(double luminanceWant)
        {
            var hsv = hiHSV; hsv.v = luminanceWant;
            return hsv.hiColor;
        }

        public HiHSV hiHSV
        {
            get
            {
                double cmin, cmax;
                var _r = r;
                var _g = g;
                var _b = b;
                // When r equals g the else branch runs and still finds the true min and max.
                if (_r > _g)
                {
                    // r is greater than g
                    if (_r > _b)
                    {
                        // r is greater than b: it must be max
                        cmax = _r;

                        if (_g < _b)
                        {
                            // b is greater than g: g must be min
                            cmin = _g;
                        }
                        else
                        {
                            // g is greater than b: b must be min
                            cmin = _b;
                        }
                    }
                    else
                    {
                        // b is greater than r; r is greater than g: b is max, g is min
                        cmax = _b;
                        cmin = _g;
                    }
                } 
                else
                {
                    // g is greater than r
                    if (_r > _b)
                    {
                        // g is greater than r; r is greater than b: g is max, b is min
                        cmin = _b;
                        cmax = _g;
                    }
                    else
                    {
                        cmin = _r;
                        if (_g > _b)
                        {
                            cmax = _g;
                        }
                        else
                        {
                            cmax = _b;
                        }
                    }
                }

                var v = cmax;                // this is the value
                // Returning early for black also keeps the divisions by cmax below from dividing
                // by zero.
                if (v == 0)                  // black
                    return new HiHSV();

                // After these divisions the largest channel and cmax are both 1 and cmin is min /
                // max, so chroma equals the saturation.
                _r /= cmax; _g /= cmax; _b /= cmax;
                cmax /= v; cmin /= v;
                var chroma = cmax - cmin;    // this is the chroma
                // A grey has no hue; hue and saturation are zero and only v is kept.
                if (chroma == 0)             // hue undefined
                    return new HiHSV { v = v };

                var s = chroma;              // this is the saturation

                // Calculate the hue
                var h = new HiHSV();
                // Stretching the channels to span 0 to 1 puts the largest one at exactly 1, which
                // the == 1 tests below rely on.
                _r = (_r - cmin) / chroma;
                _g = (_g - cmin) / chroma;
                _b = (_b - cmin) / chroma;
                // Red is tested first, so a red-green tie such as (1, 1, 0) lands here with hue
                // 60.
                if (_r == 1)
                {
                    // the max is red
                    h.h = _g - _b;
                    // A negative difference wraps around: (1, 0, 0.5) gives -0.5 and hue 360 - 30
                    // = 330.
                    if (h.h < 0)
                        h.h = 360 + 60 * h.h;
                    else
                        h.h = 60 * h.h;
                }
                else if (_g == 1)
                {
                    // the max is green
                    h.h = 120 + 60 * (_b - _r);
                }
                else
                {
                    // the max is blue
                    h.h = 240 + 60 * (_r - _g);
                }

                h.v = v;
                h.s = s;
                return h;
            }
            // Converts through HiHSV.hiColor, replacing all three channels.
            set 
            {
                this = value.hiColor;

            }
        }

    }

    /// <summary>
    /// Hue in degrees with saturation and value, in the form HiColor.hiHSV produces them.
    /// </summary>
    public struct HiHSV
    {
        public double h, s, v;

        public HiColor hiColor
        {
            get
            {
                // Zero saturation gives a grey of brightness v.
                if (v == 0 || s == 0)
                    return new HiColor { r = v, g = v, b = v };

                // Hue becomes a sector position from 0 to 6; exactly 6 stays 6, and the last
                // sector turns it into pure red, as 0 would.
                var _h = h / 60.0;
                while (_h < 0) _h += 6;
                while (_h > 6) _h -= 6;

                // i is the chroma v * s and m is the smallest channel; n is the middle channel,
                // and after i += m, i is the largest channel, equal to v.
                var i = v * s;
                var m = v - i;
                var n = m + i * (1.0 - Math.Abs(_h % 2.0 - 1.0));
                i += m;
                var c = new HiColor();

                // Each pair of sectors fixes the smallest channel, and the half within it decides
                // which of the other two is largest: hue 30, s 1, v 0.5 gives m 0, n 0.25, i 0.5,
                // so the result is (0.5, 0.25, 0).
                if (_h < 2)
                {
                    c.b = m;
                    if (_h < 1)
                    {
                        c.r = i;
                        c.g = n;
                    }
                    else
                    {
                        c.r = n;
                        c.g = i;
                    }
                }
                else if (_h < 4)
                {
                    c.r = m;
                    if (_h < 3)
                    {
                        c.g = i;
                        c.b = n;
                    }
                    else
                    {
                        c.g = n;
                        c.b = i;
                    }
                }
                else
                {
                    c.g = m;
                    if (_h < 5)
                    {
                        c.r = n;
                        c.b = i;
                    }
                    else
                    {
                        c.r = i;
                        c.b = n;
                    }
                }

                return c;
            }
            set
            {
                this = value.hiHSV;
            }
        }

    }
}
