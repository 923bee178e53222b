/*
 * Declares int-backed enums for ad gender, screen position, mockup style, month, orientation and
 * size. Each member's value is its zero-based position, e.g. AdMonth.JANUARY is 0 and DECEMBER 11.
 */
using UnityEngine;

public enum AdGender : int
{
   UNKNOWN, MALE, FEMALE
}

public enum AdHorizontalPosition : int
{
   CENTER_HORIZONTAL, LEFT, RIGHT
}

public enum AdMockupStyle : int
{
   DARK, LIGHT
}

public enum AdMonth : int
{
   JANUARY, FEBRUARY, MARCH, APRIL, MAY, JUNE, JULY, AUGUST, SEPTEMBER, OCTOBER, NOVEMBER, DECEMBER
}

public enum AdOrientation : int
{
   HORIZONTAL, VERTICAL
}

public enum AdSize : int
{
   BANNER, IAB_MRECT, IAB_BANNER, IAB_LEADERBOARD, SMART_BANNER
}

public enum AdVerticalPosition : int
{
   CENTER_VERTICAL, TOP, BOTTOM
}
