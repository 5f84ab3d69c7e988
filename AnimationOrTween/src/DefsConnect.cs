/*
 * Declares an empty class, DefsConnect, with no fields or methods.
 */
using UnityEngine;

public class DefsConnect
{
}
