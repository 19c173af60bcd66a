/*
 * Shared contract letting shop code buy or price any upgrade the same way.
 */
using UnityEngine;

public interface Iitem {

	void BuyItem();
	int getPrice();

}
