/*
 * Fades every given text, then every image, to one alpha over one duration, ignoring time scale.
 */
using UnityEngine.UI;

public class FadeInOut : SingeltonBase<FadeInOut> {

	public void CrossFade(Text[] texts, Image[] images, float alpha, float duration) {
		for(int i=0;i<texts.Length;i++)
		{
			texts[i].CrossFadeAlpha(alpha, duration, true);
		}
		for(int i=0;i<images.Length;i++)
		{
			images[i].CrossFadeAlpha(alpha, duration, true);
		}
	}
}
