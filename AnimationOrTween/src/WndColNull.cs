/*
 * Adds nothing to WndBase: a separate window type with only base behaviour.
 */
using UnityEngine;

public class WndColNull : WndBase
{
}
