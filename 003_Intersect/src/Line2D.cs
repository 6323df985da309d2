using UnityEngine;

/// <summary>
/// Stores two absolute endpoints; direction is derived, so moving origin alone changes direction
/// but leaves destination in place.
/// </summary>
public struct Line2D
{
    /// <summary>
    /// A specified direction to where point b is in this makeshift line. Tip: if you need the destination (where point b is in space)
    /// rather than the direction, you could:
    /// 
    /// ( NOTE: This is much different than to y=m(x-x0)+y0 ) 
    /// <code>Vector2 point = direction;</code>
    ///
    /// Thus direction will represent point.x, and point.y so long as the origin is /still/ points a.x and a.y
    /// <code>point += origin;</code>
    /// 
    /// Of course we found that we can do this easier within the get method:
    /// <code>
    /// public Vector2 Destination
    /// {
    ///     get
    ///     {
    ///         return origin + direction;
    ///     }
    /// }
    /// </code>
    /// 
    /// Sure just saves a couple steps, but this is probably going to save you a lot of grief for all that you do
    /// when it is referred to using LineObject.destination:
    /// 
    /// <code>line2d.destination = x1, y1; (for example)</code>
    /// </summary>
    public Vector2 direction
    {
        get
        {
            return new Vector2(destination.x - origin.x, destination.y - origin.y);
        }
        // Setting direction rewrites destination from the current origin. Example: origin (2,3),
        // value (1,1) gives destination (3,4).
        set
        {
            destination.x = origin.x + value.x;
            destination.y = origin.y + value.y;
        }
    }

    /// <summary>
    /// Obtain the causual ray form of the current line.
    /// </summary>
    public Ray2D ray
    {
        get
        {
            // Converts endpoints to origin plus offset, so ray.GetPoint(t) and GetPoint(t) on this
            // line agree for any t.
            return new Ray2D(origin.x, origin.y, destination.x - origin.x, destination.y - origin.y);
        }
    }

    /// <summary>
    /// The origin in a (2D) 2d array.
    /// </summary>
    public Vector2 origin;
    /// <summary>
    /// destination... starting at point origin... teaches you the direction the line is heading despite all three slope variables.
    /// </summary>
    public Vector2 destination;

    /// <summary>
    /// Constructor: New Line2D object taking 4 units worth of data.
    /// </summary>
    /// <param name="x1">Starting x position</param>
    /// <param name="y1">Starting y position</param>
    /// <param name="x2">Destination x</param>
    /// <param name="y2">Destination y</param>
    public Line2D(float x1, float y1, float x2, float y2)
    {
        origin.x = x1;
        origin.y = y1;
        destination.x = x2;
        destination.y = y2;
    }
    /// <summary>
    /// Constructor: New Line2D object taking 2 point objects in place
    /// </summary>
    /// <param name="origin">Beginning point</param>
    /// <param name="destination">Destination point</param>
    public Line2D(Vector2 origin, Vector2 destination)
    {
        this.origin = origin;
        this.destination = destination;
    }
    /// <summary>
    /// Same as Vector2.Lerp, or equivalent to y=m(x-x0)+y0, the return is based on percent, with the variables making 
    /// up a point between the origin and destination.
    /// </summary>
    public Vector2 GetPoint(float percent)
    {
        // percent is not clamped, so values outside 0..1 extrapolate past the endpoints.
        return new Vector2(origin.x + (destination.x - origin.x) * percent, origin.y + (destination.y - origin.y) * percent);
    }
}
