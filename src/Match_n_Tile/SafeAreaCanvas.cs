/*
 * Grows the canvas scaler's reference resolution by the size of the unsafe insets. It also sizes
 * optional spacer layout elements on each edge so the UI content sits inside the safe area.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Match_n_Tile {
	
	[RequireComponent( typeof( Canvas ) )]
	[RequireComponent( typeof( CanvasScaler ) )]
	public class SafeAreaCanvas : AbstractSafeArea
	{
		[SerializeField]
		LayoutElement _top;

		[SerializeField]
		LayoutElement _bottom;

		[SerializeField]
		LayoutElement _left;

		[SerializeField]
		LayoutElement _right;

		[SerializeField]
		Vector2 _referenceResolution;
		
		RectTransform _rectTransform;

		CanvasScaler _canvasScaler;

		protected override void Awake()
		{
			_rectTransform = GetComponent<RectTransform>();
			_canvasScaler = GetComponent<CanvasScaler>();

			base.Awake();
		}

		protected override void UpdateLayout( Rect safeArea )
		{
			// availExtraSpace is the total inset on each axis in pixels. E.g. a 1000 by 2000
			// screen with a 1000 by 1800 safe area gives (0, 200) and a size ratio of (1, 1.1). A
			// 1080 by 1920 reference then becomes 1080 by 2112, with 211.2 reference units of
			// extra height.
			Vector2 availExtraSpace =	new Vector2(
									Screen.width - safeArea.width,
									Screen.height - safeArea.height
								);

			Vector2 availAreaSize = new Vector2( Screen.width + availExtraSpace.x, Screen.height + availExtraSpace.y );
			Vector2 availAreaSizeRatio = new Vector2( availAreaSize.x / Screen.width, availAreaSize.y / Screen.height );

			Vector2 safeAreaRatio = new Vector2( availExtraSpace.x / Screen.width, availExtraSpace.y / Screen.height );
			
			Vector2 desiredReferenceResolution = Vector2.Scale( _referenceResolution, availAreaSizeRatio );

			Vector2 availExtraSpaceInReference = Vector2.Scale( desiredReferenceResolution, safeAreaRatio );

			_canvasScaler.referenceResolution = desiredReferenceResolution;
			
			Vector2 extraSpace = new Vector2( Screen.width - safeArea.xMax + safeArea.xMin, Screen.height - safeArea.yMax + safeArea.yMin);

			if ( _top != null )
			{
				// Each spacer gets the share of the extra reference space that matches its own
				// inset; e.g. top 150 and bottom 50 split 211.2 into 158.4 and 52.8. A zero total
				// inset gives zero instead of dividing by zero.
				_top.preferredHeight = extraSpace.y > 0 ? availExtraSpaceInReference.y * ( Screen.height - safeArea.yMax ) / extraSpace.y : 0;
			}

			if ( _bottom != null )
			{
				_bottom.preferredHeight = extraSpace.y > 0 ? availExtraSpaceInReference.y * safeArea.yMin / extraSpace.y : 0;
			}

			if ( _left != null )
			{
				_left.preferredWidth = extraSpace.x > 0 ? availExtraSpaceInReference.x * safeArea.xMin / extraSpace.x : 0;
			}

			if ( _right != null )
			{
				_right.preferredWidth = extraSpace.x > 0 ? availExtraSpaceInReference.x * ( Screen.width - safeArea.xMax ) / extraSpace.x : 0;
			}
		}
	}
}
