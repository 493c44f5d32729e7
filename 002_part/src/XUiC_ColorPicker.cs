/*
 * A color picker built from a saturation/value square, a hue strip, a cursor and a preview sprite.
 * A press or drag on either texture starts a coroutine on the game manager that waits for end of
 * frame, reads the screen pixel under the mouse and converts it to HSV. The square sets saturation
 * and value and moves the cursor; the strip sets hue and redraws the square for it. Both only
 * raise a flag, and the next Update builds the RGB color, shows it and raises the change event.
 * Setting SelectedColor updates hue, square, cursor and preview at once without raising that
 * event.
 */
using System.Collections;
using UnityEngine;

public class XUiC_ColorPicker : XUiController
{
	private XUiV_Texture cpTexture;

	private XUiV_Texture hueTexture;

	private float saturation;

	private float value;

	private float hue;

	private bool updateSelectedColor;

	private XUiV_Sprite finalTexture;

	private XUiV_Sprite cursor;

	private Color selectedColor = Color.red;

	public event XUiEvent_SelectedColorChanged OnSelectedColorChanged;

	public Color SelectedColor
	{
		get
		{
			return selectedColor;
		}
		set
		{
            selectedColor = value;

			// The cursor is placed at x = saturation × width and y = −(value × height); on a
			// 200×100 square, S = 0.5 and V = 0.25 give (100, −25).
			HSVUtil hsv = HSVUtil.ConvertRgbToHsv(selectedColor);
			hue = (float)hsv.H;
            saturation = (float)hsv.S;
			this.value = (float)hsv.V;

			drawSelectableColors();

			float Xcoord = saturation * this.cpTexture.Size.x;
			float Ycoord = this.value * this.cpTexture.Size.y;
			cursor.UiTransform.gameObject.SetActive(true);
			this.cursor.Position = new Vector2i((int)Xcoord, -(int)Ycoord);
			Vector3 pos;
			pos.x = Xcoord;
			pos.y = -Ycoord;
			pos.z = 0;
			cursor.UiTransform.localPosition = pos;
			finalTexture.Color = selectedColor;
		}
	}

	public override void Init()
	{
		base.Init();
		XUiController cpTextureChild = GetChildById("cpTexture");
		XUiController hueTextureChild = GetChildById("hueTexture");
		XUiController cursorChild = GetChildById("cursor");
		if (cpTextureChild != null && cpTextureChild.ViewComponent is XUiV_Texture)
		{
			cpTexture = cpTextureChild.ViewComponent as XUiV_Texture;
			cpTextureChild.OnPress += OnSquarePress;
			cpTextureChild.OnDrag += OnSquareDrag;
		}
		if (hueTextureChild != null && hueTextureChild.ViewComponent is XUiV_Texture)
		{
			hueTexture = hueTextureChild.ViewComponent as XUiV_Texture;
			hueTextureChild.OnPress += OnHuePress;
			hueTextureChild.OnDrag += OnHueDrag;
		}
		XUiController finalTextureChild = GetChildById("finalTexture");
		if (finalTextureChild != null)
		{
			if (finalTextureChild.ViewComponent is XUiV_Sprite)
			{
				finalTexture = finalTextureChild.ViewComponent as XUiV_Sprite;
			}
		}
		if (cursorChild != null && cursorChild.ViewComponent is XUiV_Sprite)
		{
			cursor = cursorChild.ViewComponent as XUiV_Sprite;
		}
		drawHueStrip();
		drawSelectableColors();
	}


	public override void Update(float _dt)
	{
		base.Update(_dt);
		// The flag is consumed once per frame, so several coroutines finishing in one frame raise
		// a single event.
		if (updateSelectedColor)
		{
			selectedColor = HSVUtil.ConvertHsvToRgb(hue, saturation, value, 1f);
			finalTexture.Color = selectedColor;
			if (this.OnSelectedColorChanged != null)
			{
				this.OnSelectedColorChanged(selectedColor);
			}
			updateSelectedColor = false;
		}
	}

	private IEnumerator CatchVisualColor()
	{
		Texture2D texture = new Texture2D(1, 1, TextureFormat.ARGB32, false);
		// The cursor is hidden before the frame is read, so the sampled pixel comes from the
		// square and not the cursor sprite.
		this.cursor.UiTransform.gameObject.SetActive(false);
		// Waiting for end of frame lets ReadPixels read the fully rendered screen.
		yield return new WaitForEndOfFrame();
		Color color = this.readPixelColor(texture);
		Object.Destroy(texture);
		// Only saturation and value are taken from the pixel; hue keeps the value set by the
		// strip.
		HSVUtil hsv = HSVUtil.ConvertRgbToHsv(color);
		this.saturation = (float)hsv.S;
		this.value = (float)hsv.V;

		float Xcoord = saturation * this.cpTexture.Size.x;
		float Ycoord = this.value * this.cpTexture.Size.y;
		cursor.UiTransform.gameObject.SetActive(true);
		this.cursor.Position = new Vector2i((int)Xcoord, -(int)Ycoord);
		Vector3 pos;
		pos.x = Xcoord;
		pos.y = -Ycoord;
		pos.z = 0;
		cursor.UiTransform.localPosition = pos;
		this.updateSelectedColor = true;
		yield break;
	}

	private IEnumerator CatchHueColor()
	{
		Texture2D texture = new Texture2D(1, 1, TextureFormat.ARGB32, false);
		yield return new WaitForEndOfFrame();
		Color color = this.readPixelColor(texture);
		Object.Destroy(texture);
		this.hue = (float)HSVUtil.ConvertRgbToHsv(color).H;
		this.drawSelectableColors();

		this.updateSelectedColor = true;
		yield break;
	}

	private Color readPixelColor(Texture2D texture)
	{
		// Copies one screen pixel at the mouse position into the 1×1 texture; Apply is called
		// before GetPixel.
		texture.ReadPixels(new Rect(Input.mousePosition, Vector2.one), 0, 0);
		texture.Apply();
		return texture.GetPixel(0, 0);
	}

	private void drawSelectableColors()
	{
		Texture2D texture = new Texture2D(this.cpTexture.Size.x, this.cpTexture.Size.y);
		for (int i = 0; i < this.cpTexture.Size.y; i++)
		{
			// Row i gets value 1 − (i+1)/h and column j gets saturation (j+1)/w; with h = w = 100,
			// row 0 has value 0.99, row 99 has value 0, and saturation runs from 0.01 to 1.
			float value = 1f - (i + 1) / (float)this.cpTexture.Size.y;
			for (int j = 0; j < this.cpTexture.Size.x; j++)
			{
				float saturation = (j + 1) / (float)this.cpTexture.Size.x;
				texture.SetPixel(j, i, HSVUtil.ConvertHsvToRgb(hue, saturation, value, 1f));
			}
		}
		texture.Apply();
		// The square drawn before is destroyed, or each redraw would leave its texture behind.
		if (this.cpTexture.Texture != null)
		{
			Object.Destroy(this.cpTexture.Texture);
		}
		this.cpTexture.Texture = texture;
	}

	private void drawHueStrip()
	{
		Texture2D texture = new Texture2D(this.hueTexture.Size.x, this.hueTexture.Size.y);
		for (int i = 0; i < this.hueTexture.Size.y; i++)
		{
			// Dividing by h − 1 spans hue 0 to 360 inclusive; with h = 256, row 255 gives 360.
			float hueFraction = i / (this.hueTexture.Size.y - 1f);
			for (int j = 0; j < this.hueTexture.Size.x; j++)
			{
				texture.SetPixel(j, i, HSVUtil.ConvertHsvToRgb(hueFraction * 360f, 1.0, 1.0, 1f));
			}
		}
		texture.Apply();
		this.hueTexture.Texture = texture;
	}

	private void OnSquareDrag(XUiController _sender, OnDragEventArgs _dragEvent)
	{
		// Each drag event starts its own coroutine, and each one samples the mouse at its own end
		// of frame.
		GameManager.Instance.StartCoroutine(this.CatchVisualColor());
	}

	private void OnSquarePress(XUiController _sender, OnPressEventArgs _pressEvent)
	{
		GameManager.Instance.StartCoroutine(this.CatchVisualColor());
	}

	private void OnHueDrag(XUiController _sender, OnDragEventArgs _dragEvent)
	{
		GameManager.Instance.StartCoroutine(this.CatchHueColor());
	}

	private void OnHuePress(XUiController _sender, OnPressEventArgs _pressEvent)
	{
		GameManager.Instance.StartCoroutine(this.CatchHueColor());
	}
}
