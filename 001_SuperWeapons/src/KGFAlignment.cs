/*
 * Two three-valued enums for vertical and horizontal alignment, each with a value named Middle.
 */
using UnityEngine;


public enum KGFAlignmentVertical {
  Top,
  Middle,
  Bottom
}

public enum KGFAlignmentHorizontal {
  Left,
  Middle,
  Right
}
