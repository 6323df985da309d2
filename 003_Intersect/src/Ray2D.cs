using UnityEngine;

/// <summary>
/// Stores origin plus an unnormalized direction; the ray spans parameter 0 at origin to 1 at origin
/// + direction, and every percent-based method uses that scale.
/// </summary>
public struct Ray2D
{
    /// <summary>
    /// The distance from the end to the origin.
    /// </summary>
    public float magnitude
    {
        get
        {
            return direction.magnitude;
        }
    }
    /// <summary>
    /// Similar to the vector normalized.
    /// </summary>
    public Vector2 normal
    {
        get
        {
            // A zero direction returns the zero vector here, not a unit vector.
            return direction.normalized;
        }
    }
    /// <summary>
    /// The distance from the end to the origin, squared. Faster (prevents the need to 
    /// square root a float).
    /// </summary>
    public float sqrMagnitude
    {
        get
        {
            return direction.sqrMagnitude;
        }
    }
    /// <summary>
    /// Establish the end position with the simplicity of a get/set rather than computing it on the fly/carelessley setting it.
    /// </summary>
    public Vector2 end
    {
        get
        {
            return origin + direction;
        }
        // Setting end keeps origin fixed and rewrites direction; moving origin afterward also
        // moves end.
        set
        {
            direction = value - origin;
        }
    }
    /// <summary>
    /// The line running from the origin to the end of the ray.
    /// </summary>
    public Line2D line
    {
        get
        {
            return new Line2D(origin.x, origin.y, direction.x + origin.x, direction.y + origin.y);
        }
        // Converts the line's two endpoints into origin and offset; a later change to origin will
        // not carry the destination with it.
        set
        {
            origin = value.origin;
            direction.x = value.destination.x - value.origin.x;
            direction.y = value.destination.y - value.origin.y;
        }
    }

    /// <summary>
    /// Grab a point on the ray by a specified percent.
    /// </summary>
    public Vector2 GetPoint(float percent)
    {
        // percent is not clamped: 0 gives origin, 1 gives end, and values outside 0..1 lie on the
        // extended line. Example: origin (1,1), direction (4,0), percent 0.5 gives (3,1).
        return new Vector2(origin.x + direction.x * percent, origin.y + direction.y * percent);
    }
    /// <summary>
    /// Similar to the Vector2.Normalize in affect, using it to normalize the ray in question.
    /// </summary>
    public void Normalize()
    {
        // Changes the length to 1, so GetPoint(1) no longer returns the old end.
        direction.Normalize();
    }

    /// <summary>
    /// The origin in a (2D) 2-dimentional array.
    /// </summary>
    public Vector2 origin;
    /// <summary>
    /// A specified direction to where point b is in this makeshift ray. Tip: if you need the end (where point b is in space)
    ///  rather than the direction, you could:
    ///  
    /// ( NOTE: This is much different than to y=m(x-x0)+y0 ) 
    /// <code>Vector2 point = direction;</code>
    ///
    /// Thus direction will represent point.x, and point.y so long as the origin is /still/ points a.x and a.y
    /// <code>point += origin;</code>
    /// 
    /// Of course we found that we can do this easier within the get method:
    /// <code>
    /// public Vector2 End
    /// {
    ///     get
    ///     {
    ///         return origin + direction;
    ///     }
    /// }
    /// </code>
    /// 
    /// Sure just saves a couple steps, but this is probably going to save you a lot of grief for all that you do
    /// when it is referred to using Ray2D.end.
    /// </summary>
    public Vector2 direction;

    /// <summary>
    /// Constructor.
    /// </summary>
    public Ray2D(Vector2 origin, Vector2 direction)
    {
        this.origin = origin;
        this.direction = direction;
    }
    public Ray2D(float x, float y, float Dx, float Dy)
    {
        origin.x = x;
        origin.y = y;
        direction.x = Dx;
        direction.y = Dy;
    }
    public Ray2D(Line2D line)
    {
        origin = line.origin;
        direction.x = line.destination.x - line.origin.x;
        direction.y = line.destination.y - line.origin.y;
    }
}
