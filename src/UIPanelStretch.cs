/*
 * Sizes a GridLayoutGroup's cells and its RectTransform from the first child's rect, then
 * re-enables the grid; the start axis decides whether height or width grows with the child count.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIPanelStretch : MonoBehaviour
{
	public int maxCellSizeX;
  public int maxCellSizeY;
	
	public void Reposition()
	{
		RectTransform myContainer = GetComponent<RectTransform>();
	    GridLayoutGroup gridLayoutGroup = GetComponent<GridLayoutGroup>();

	    if (myContainer != null && gridLayoutGroup != null)
	    {
			// Requires at least one child; its rect sets the cell size along the growing axis.
			RectTransform rt = transform.GetChild(0).GetComponent<RectTransform>();
			switch(gridLayoutGroup.startAxis)
			{
				// Fix Height
				case GridLayoutGroup.Axis.Vertical:
				    gridLayoutGroup.cellSize = new Vector2(myContainer.rect.width, rt.rect.height);
				    // auto resize height
				    float sizeY = rt.rect.height * transform.childCount;
					// For 3 children 50 high, spacing 10 and padding 5 top and bottom: 150 + 20 +
					// 10 = 180.
					sizeY += ((transform.childCount - 1) * gridLayoutGroup.spacing.y) + gridLayoutGroup.padding.top + gridLayoutGroup.padding.bottom;
				    myContainer.sizeDelta = new Vector2(myContainer.sizeDelta.x, sizeY);
				    break;
	
				// Fix Width
				case GridLayoutGroup.Axis.Horizontal:
				    gridLayoutGroup.cellSize = new Vector2(rt.rect.width, myContainer.rect.height);
				    // auto resize width
				    float sizeX = rt.rect.width * transform.childCount;
					sizeX += ((transform.childCount - 1) * gridLayoutGroup.spacing.x) + gridLayoutGroup.padding.left + gridLayoutGroup.padding.right;
				    myContainer.sizeDelta = new Vector2(sizeX, myContainer.sizeDelta.y);
					break;
			}

			// A max of zero or less means no cap; caps apply after the container was sized, so
			// they shrink cells without resizing it.
			if(maxCellSizeX > 0 && gridLayoutGroup.cellSize.x > maxCellSizeX)
			{
				gridLayoutGroup.cellSize = new Vector2(maxCellSizeX, gridLayoutGroup.cellSize.y);
			}
			if(maxCellSizeY > 0 && gridLayoutGroup.cellSize.y > maxCellSizeY)
			{
				gridLayoutGroup.cellSize = new Vector2(gridLayoutGroup.cellSize.x, maxCellSizeY);
			}
			
			gridLayoutGroup.enabled = true;
	    }
	}
}
