/*
 * Shared delegate types for callbacks; DelegateVFromV, taking and returning nothing, is the
 * completion callback that the level-8 classes pass around.
 */
using UnityEngine;

public delegate bool DelagateReturnBool ();
public delegate bool DelegateBFromV ();
public delegate bool DelegateBFromM (MonoBehaviour b);
public delegate bool DelegateBFrom2D (Vector2 v);
public delegate bool DelegateBFrom3D (Vector3 v);
public delegate bool DelegateBFromF (float f);
public delegate bool DelegateBFromI (int i);
public delegate bool DelegateBFromG (GameObject g);
public delegate bool DelegateBFromB (bool b);
public delegate Vector2 Delegate2DFromV ();
public delegate Vector3 Delegate3DFromV ();
public delegate void DelegateVFromV ();
public delegate void DelegateVFromF (float f);
