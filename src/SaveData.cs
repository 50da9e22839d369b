/*
 * Progress fields that FileController's serializer writes; a missing file gives ContinueStage 0
 * and TapZoomFlag false.
 */
using System;

[Serializable]
public class SaveData {
	public int ContinueStage;
	public bool TapZoomFlag;
}
