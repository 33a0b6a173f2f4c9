/*
 * Hides the current menu, advances currentMenu by one and shows the menu there.
 */
using UnityEngine;

public class MenuManager : SingeltonBase<MenuManager> {
	public GameObject[] menus;
	public int currentMenu;

	public void SwitchNextMenu() {
		menus[currentMenu].SetActive(false);
		currentMenu++;
		menus[currentMenu].SetActive(true);
	}
}
