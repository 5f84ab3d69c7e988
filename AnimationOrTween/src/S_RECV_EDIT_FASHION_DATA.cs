/*
 * Empty pack type: no fields, and its constructor does nothing.
 */
using UnityEngine;

//From S

public class S_RECV_EDIT_FASHION_DATA : JSONPack {

	public S_RECV_EDIT_FASHION_DATA() {
	}
}
