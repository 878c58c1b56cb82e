/*
 * Pressing Space spawns a widthGrid by heightGrid grid of gray blocks spaced one unit apart from
 * the world origin; each press adds another full grid.
 */
using UnityEngine;

public class Manage : MonoBehaviour {

	public GameObject blockGray;
	public GameObject blockGreen;

	public int widthGrid, heightGrid;

	float coldown;

	int[] writeNumber;

	Vector2 positionBlocks;

	void Update() {

		if (Input.GetKeyDown (KeyCode.Space)) {
			CreatingGrid();
		}
	}

	void CreatingGrid() {
		for (int axisX = 0; axisX < widthGrid; axisX++) {
			positionBlocks = new Vector2(axisX, 0);
			for (int axisY = 0; axisY < heightGrid; axisY++) {
				positionBlocks = new Vector2(axisX, axisY);
				CreateBlock();
			}
		}
	}

	void CreateBlock() {
		Instantiate (blockGray, positionBlocks, Quaternion.identity);
	}
}
