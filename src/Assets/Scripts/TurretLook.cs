/*
 * Lists four turret rotation choices: X, Y, both, or none.
 */
using UnityEngine;

public enum TurretLookType { RotateInX, RotateInY, RotateInX_Y, RotateInNullAxis };
