using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;


namespace PrilaTro
{
	/// <summary>
	/// Credit_Item
	/// This class contains all image and text objects that belong to one article in the credit screen
	/// </summary>
	internal class Credit_Item//Each Title & Objects is a "Credit_Item" in "Credit_Screen"
	{
		List<ImageObject> mListOfImages;//List of images
		List<HeaderAndArrayText> mListOfTitles;//List of Titles
		
		Vector2 mMin;
		Vector2 mMax;
		
		/// <summary>
		/// mMax stays at zero until the first title is added.
		/// </summary>
		public Credit_Item()
		{
			mListOfImages = new List<ImageObject>();
			mListOfTitles = new List<HeaderAndArrayText>();
			mMax=new Vector2(0,0);
		}
		/// <summary>
		/// Add new Image Object to mListOfImages
		/// </summary>
		public void AddImageObject(ImageObject _monsterObject)
		{
			mListOfImages.Add(_monsterObject);
		}
		
		/// <summary>
		/// Add new Title to mListOfTitles
		/// </summary>
		public void AddHeaderSubHeaderText(HeaderAndArrayText _title)
		{
			mListOfTitles.Add(_title);
			// mMax is overwritten on every call, so it holds the header position of the last title
			// added.
			mMax = _title.GetHeaderPos();
		}
		
		/// <summary>
		/// Get Total Height of Title
		/// </summary>
		public float GetTotalHeightOfTitles()
		{
			float height = 0.0f;
			for(int i = 0; i < mListOfTitles.Count; ++i)
			{
				height += mListOfTitles[i].GetHeight();
			}
			
			return height;
		}
		
		/// <summary>
		/// Get Location
		/// </summary>
		public Vector2 GetPos()
		{
			// Always returns the origin, whatever the item holds.
			return new Vector2(0, 0);
		}
		/// <summary>
		/// Draw all Titles and images in here
		/// </summary>
		public void Draw(SpriteBatch _pointSpriteBatch, Texture2D _spriteSheet, SpriteFont _gameFont, Vector2 _offset)
		{
			// Images are submitted before titles, so with submission-order drawing the text lands
			// on top of them.
			for (int i = 0; i < mListOfImages.Count; i++)
			{
				mListOfImages[i].DrawImage(_pointSpriteBatch, _spriteSheet, _offset);
			}
			for (int i = 0; i < mListOfTitles.Count; i++)
			{
				mListOfTitles[i].DrawTitle(_pointSpriteBatch, _spriteSheet, _gameFont,_offset);
			}
		}
	}
	/// <summary>
	/// HeaderAndArrayText
	/// Titles : A Header/SubHeader that has a collection of subtitles/text
	/// </summary>
	class HeaderAndArrayText
	{
		Vector2 mHeaderPos;

		float mHeaderScale;
		string mHeaderText;
		
		List<SubHeaderAndArrayText> mListOfSubHeader;

		float mSubHeaderScale;

		float mTextScale;

		GameObject mBackground = new GameObject();

		Vector2 mBackgroundScale;
		Vector2 mBackgroundOffset;

		Color mColor;
		
		const float  GAP_SPACE_BETWEEN_SUB_HEADER = 80.0f;
		const float GAP_SPACE_BETWEEN_NON_SUB_HEADER = 25.0f;

		public HeaderAndArrayText()
		{
			mHeaderScale = 6;
			// The colour is fully transparent, so the header background draws nothing until
			// SetHeaderBackgroundColor is called.
			mColor = new Color(0, 0, 0, 0);
			
			mBackgroundScale = new Vector2(0, 0);
			mListOfSubHeader = new List<SubHeaderAndArrayText>();
		}

		/// <summary>
		/// Get Scale of Title
		/// </summary>
		public float GetHeight()
		{
			if(mListOfSubHeader == null)
			{
				return mHeaderScale * 2.0f;
			}

			float totalScale = mHeaderScale * 2.0f;
			if (mSubHeaderScale == 0.0f)
			{
				for (int i = 0; i < mListOfSubHeader.Count; ++i)
				{
					totalScale += mListOfSubHeader[i].GetScale() + GAP_SPACE_BETWEEN_NON_SUB_HEADER;
				}
			}
			else
			{
				for (int i = 0; i < mListOfSubHeader.Count; ++i)
				{
					totalScale += mListOfSubHeader[i].GetScale() + GAP_SPACE_BETWEEN_SUB_HEADER;
				}
			}
			return totalScale;
		}

		/// <summary>
		/// Set Header
		/// </summary>
		public void SetHeader(string _header)
		{
			mHeaderText = _header;
		}
		
		
		public void SetHeaderBackgroundColor(Color _color, Vector2 _offSet, Vector2 _scale)
		{
			mBackgroundOffset = _offSet;
			mBackgroundScale = _scale;
			// Only the Y scale is adjusted for screen ratio. The offset and the X scale are kept
			// as passed.
			mBackgroundScale.Y*= Game1.ScreenRatioUpwardsMultiplier.Y;
			mColor = _color;
		}
		/// <summary>
		/// Add SubHeader to the list. SubHeader allows singular text to be inside the subheader
		/// </summary>
		public void AddSubHeader(string _headerTitle)
		{
			SubHeaderAndArrayText subHeader = new SubHeaderAndArrayText();
			
			subHeader.mSubHeaderText = _headerTitle;
			subHeader.mSubHeaderScale = mSubHeaderScale;

			mListOfSubHeader.Add(subHeader);
		}
		/// <summary>
		/// Add Text inside Sub Header
		/// </summary>
		public void AddText(string _headerTitle, string _text)
		{
			

			// Matches the first subheader whose text is exactly equal. A subheader created here
			// keeps a subheader scale of 0, so its title line takes no height.
			SubHeaderAndArrayText subHeader = mListOfSubHeader.Find(delegate(SubHeaderAndArrayText _header) { return _header.mSubHeaderText == _headerTitle; });
			if (subHeader != null)
			{
				// Each added line rewrites the subheader's text scale with the current one, so all
				// its lines use the latest value.
				subHeader.mTextscale = mTextScale;
				subHeader.mListOfText.Add(_text);
			}
			else
			{
				SubHeaderAndArrayText newSubHeader = new SubHeaderAndArrayText();
				newSubHeader.mSubHeaderText = _headerTitle;
				newSubHeader.mTextscale = mTextScale;
				newSubHeader.mListOfText.Add(_text);
				mListOfSubHeader.Add(newSubHeader);
			}
		}
		/// <summary>
		/// Draw it
		/// </summary>
		public void DrawTitle(SpriteBatch _pointSprite, Texture2D _spriteSheet, SpriteFont _gameFont, Vector2 _offSetByScrollBar)
		{
			// The background goes before the header text so the text sits over it.
			if (mBackground != null)
				mBackground.Draw(_pointSprite, _spriteSheet, mHeaderPos + mBackgroundOffset + _offSetByScrollBar, mBackgroundScale, 0.0f, true, Game1.WhitePixelRect, 1.0f, mColor, new Vector2(0.0f, 0.5f));
			

			TextFunctions.DrawJustifiedText(mHeaderText, mHeaderScale, mHeaderPos + _offSetByScrollBar, Color.White, 1, _gameFont, _pointSprite, true, true);
			
			float totalHeight = 0;
			int j = 0;
			
			for (int i = 0; i < mListOfSubHeader.Count; ++i)
			{

				// With a subheader scale of 0, each subheader starts one 25 gap below the header
				// position plus the heights of those before it, and the header's own height is not
				// added. Otherwise it starts below twice the header scale plus one 80 gap per
				// subheader so far. Example: header scale 6 and subheaders of GetScale 40 put the
				// first at Y + 92 and the second at Y + 212.
				if (mSubHeaderScale == 0)
				{
					mListOfSubHeader[i].DrawTitle(_pointSprite, _gameFont, (_offSetByScrollBar + new Vector2(mHeaderPos.X, mHeaderPos.Y + GAP_SPACE_BETWEEN_NON_SUB_HEADER + totalHeight)));
				}
				else
				{
					mListOfSubHeader[i].DrawTitle(_pointSprite, _gameFont, (_offSetByScrollBar + new Vector2(mHeaderPos.X, mHeaderPos.Y + mHeaderScale * 2.0f + (i + 1) * GAP_SPACE_BETWEEN_SUB_HEADER + totalHeight)));
				}
				
				totalHeight += mListOfSubHeader[i].GetScale();
				j++;
			}
		}
		/// <summary>
		/// Get Header Pos
		/// </summary>
		public Vector2 GetHeaderPos()
		{
			return mHeaderPos;
		}

		/// <summary>
		/// Set Header Pos
		/// </summary>
		public void SetHeaderPos(Vector2 _pos)
		{
			mHeaderPos = _pos;
		}
		/// <summary>
		/// Get Header Scale
		/// </summary>
		public float GetHeaderScale()
		{
			return mHeaderScale;
		}
		/// <summary>
		/// Set Header Scale
		/// </summary>
		public void SetHeaderScale(float _scale)
		{
			mHeaderScale = _scale;
		}
		/// <summary>
		/// Get Sub Header Scale
		/// </summary>
		 public float GetSubHeaderScale()
		{
			return mSubHeaderScale;
		}
		/// <summary>
		/// Set Sub Header Scale
		/// </summary>
		public void SetSubHeaderScale(float _scale)
		{
			mSubHeaderScale = _scale;
		}
		/// <summary>
		/// Get Text Scale
		/// </summary>
		public float GetTextScale()
		{
			return mTextScale;
		}
		/// <summary>
		/// Set Text Scale
		/// </summary>
		public void SetTextScale(float _scale)
		{
			mTextScale = _scale;
		}
	}
	/// <summary>
	/// ImageObject
	/// Contains pos, source and scale data for images.
	/// </summary>
	class ImageObject : GameObject
	{
		public ImageObject()
		{
			
		}
		
		public ImageObject(Vector2 _pos, Rectangle _drawRect, float _scale)
		{
			vLocation = _pos;
			DrawRect = _drawRect;
			scale = _scale;
			// Centring the origin makes vLocation the image's centre.
			SetDrawOriginToCentre();
		}

		/// <summary>
		/// Draw the Image
		/// </summary>
		public void DrawImage(SpriteBatch _pointBatch, Texture2D _spriteSheet, Vector2 _offSet)
		{
			Draw(_pointBatch, _spriteSheet, vLocation + _offSet , scale, 0.0f, true, DrawRect, 1.0f, Color.White);
		}

		/// <summary>
		/// Get Location
		/// </summary>
		public Vector2 GetPos()
		{
			return vLocation;
		}
		/// <summary>
		/// Set Location
		/// </summary>
		public void SetPos(Vector2 _pos)
		{
			vLocation = _pos;
		}

		/// <summary>
		/// Get Scale
		/// </summary>
		public float GetScale()
		{
			return scale;
		}
		/// <summary>
		/// Set Scale
		/// </summary>
		public void SetScale(float _scale)
		{
			scale = _scale;
		}
		/// <summary>
		/// Get Rectangle Source
		/// </summary>
		public Rectangle GetRect()
		{
			return DrawRect;
		}
		/// <summary>
		/// Set Rectangle Source
		/// </summary>
		public void SetRect(Rectangle _rect)
		{
			DrawRect = _rect;
			// The origin depends on the rectangle size, so it is recentred whenever the rectangle
			// changes.
			SetDrawOriginToCentre();
		}
	}
	/// <summary>
	/// ScrollingBar
	/// </summary>
	class ScrollingBar
	{
		struct AABB
		{
			public Vector2 min;
			public Vector2 max;
		}
		
		Vector2 mPos;
		Vector2 mPrevPos;
		
		Vector2 mVel;
		
		float mScrollingSpeed;
		float mBounceSpeed;
		
		Vector2 mCheckPos;
		
		AABB mAABB;
		AABB mStoreAABB;
		
		float mStoreBounceSpeed;
		float mStoreScrollingSpeed;
		
		bool mIsClamp;
		
		public ScrollingBar(Vector2 _pos)
		{
			mPos = mPrevPos = _pos;
			// A negative speed makes the bar drift toward smaller Y on its own while untouched.
			// The speed is scaled by delta time.
			mStoreScrollingSpeed = mScrollingSpeed = -10;
			mStoreBounceSpeed = 10;
			// mAABB starts with both bounds at zero, so any position clamps until SetClamp is
			// called.
			mAABB = new AABB();
			mStoreAABB = new AABB();
			mStoreAABB.min = new Vector2(0, 0);
			mStoreAABB.max = new Vector2(1000, 1000);
		}

		/// <summary>
		/// Set Clamp for the Scroll Bar
		/// </summary>
		public void SetClamp(Vector2 _min, Vector2 _max)
		{
			mStoreAABB.min = mAABB.min = _min;
			mStoreAABB.max = mAABB.max = _max;
		}
		/// <summary>
		/// Get/Set Bounce Speed
		/// </summary>
		public float GetBounceSpeed()
		{
			return mStoreBounceSpeed;
		}

		/// <summary>
		/// Only the stored value changes here. It takes effect at the next clamp.
		/// </summary>
		public void SetBounceSpeed(float _bounceSpeed)
		{
			mStoreBounceSpeed = _bounceSpeed;
		}
		
		/// <summary>
		/// Get/Set Scrolling Speed
		/// </summary>
		public void SetScrollingSpeed(float _speed)
		{
			mScrollingSpeed = _speed;

			mStoreScrollingSpeed = _speed;
		}

		/// <summary>
		/// Get/Set Scrolling Position
		/// </summary>
		public Vector2 GetScrollingPos()
		{
			return mPos;
		}

		public void SetScrollingPosX(float _posX)
		{
			mPos.X = _posX;
		}
		
		public void SetScrollingPosY(float _posY)
		{
			mPos.Y = _posY;
		}

		public  void SetScrollingPos(Vector2 _pos)
		{
			mPos = _pos;
		}
		/// <summary>
		/// Only do it by X Offset
		/// </summary>
		public Vector2 GetScrollingOffsetByX()
		{
			return new Vector2(mPos.X, 0);
		}
		
		/// <summary>
		/// Only do it by Y Offset
		/// </summary>
		public Vector2 GetScrollingOffsetByY()
		{
			// The X position is dropped.
			return new Vector2(0, mPos.Y);
		}
		
		/// <summary>
		/// Stops the bounce back from the user dragging beyound the scroll bar box
		/// </summary>
		public void StopBounce()
		{
			mBounceSpeed = 0;
			mScrollingSpeed = 0;
			mIsClamp = false;
			mPrevPos.X = 0;
			mPrevPos.Y = 0;
			mVel.X = 0;
			mVel.Y = 0;
		}
		
		/// <summary>
		/// Update the velcoity
		/// </summary>
		public void Update(float _deltaTime, Vector2 _multiTouchTouchArray)
		{
			CalculateNewPosition(_multiTouchTouchArray);

			mCheckPos = mPos + new Vector2(0, mScrollingSpeed) * _deltaTime + mVel;

            if(_multiTouchTouchArray.X == -1000 && mPrevPos.X == 0)//if there is no back drag
			{
				if(mIsClamp)
				{
					// Bounce is applied per frame, not scaled by delta time. Starting from 10 it
					// decays by 0.9 each frame and ends after 16 frames, having moved about 81
					// units.
					mPos += new Vector2(0, mBounceSpeed);

					mBounceSpeed *= 0.9f;
					
					if(Math.Abs(mBounceSpeed) <= 2)
					{
						mIsClamp = false;

						mPrevPos.X = 0;
						mPrevPos.Y = 0;
						mVel.X = 0;
						mVel.Y = 0;

						mScrollingSpeed = mStoreScrollingSpeed;
					}
				}
				else
				{
					PerformAABBCheckAndClamping();
				}
				return;
			}
			PerformAABBCheckAndClamping();
		}
		
		/// <summary>
		/// At the top bound the bounce speed is positive to push Y back in, and at the bottom it is
		/// negative. Inside the bounds the move is accepted and drag velocity decays by 0.9 per
		/// frame, which gives momentum after release.
		/// </summary>
		private void PerformAABBCheckAndClamping()
		{
			//up
			if(mCheckPos.Y <= mAABB.min.Y)
			{
				mPos.Y = mAABB.min.Y;
				
				mIsClamp = true;

				mBounceSpeed = mStoreBounceSpeed;

				mScrollingSpeed = 0;
			}
			//down
			else if(mCheckPos.Y >= mAABB.max.Y)
			{
				mPos.Y = mAABB.max.Y;

				mIsClamp = true;

				mBounceSpeed = -mStoreBounceSpeed;

				mScrollingSpeed = 0;
			}
			else
			{
				mPos = mCheckPos;
				mVel *= 0.9f;
			}
		}
		
		private void CalculateNewPosition(Vector2 _multiTouchTouchArray)
		{
			if(_multiTouchTouchArray.X == -1000)
			{
				mPrevPos.X = 0;
				mPrevPos.Y = 0;
				mScrollingSpeed = mStoreScrollingSpeed;
				return;
			}
			mScrollingSpeed = 0;
			
			// The first frame of a touch only records where it is, because velocity needs two
			// samples. A touch at exactly X 0 cannot be told apart from no previous touch, so it
			// is always treated this way.
			if(mPrevPos.X == 0)
			{
				mPrevPos = _multiTouchTouchArray;
				
				return;
			}
			if(_multiTouchTouchArray == mPrevPos)
			{
				mVel.X = 0;
				mVel.Y = 0;
				return;
			}
			// Velocity is the touch movement between frames, not scaled by delta time.
			mVel = (_multiTouchTouchArray - mPrevPos);

			mPrevPos = _multiTouchTouchArray;
		}
	}

	/// <summary>
	/// SubHeaderAndArrayText : A subheader with plenty of text in it
	/// </summary>
	class SubHeaderAndArrayText
	{
		const float  GAP_SPACE_BETWEEN_TEXT = 25.0f;

		public float mSubHeaderScale;

		public float mTextscale;
		
		public string mSubHeaderText;
		
		public List<string>	 mListOfText;
		
		public SubHeaderAndArrayText()
		{
			mListOfText = new List<string>();
		}
		
		/// <summary>
		/// Get Scale of whole thing
		/// </summary>
		public float GetScale()
		{
			if (mListOfText.Count == 0)
			{
				return mSubHeaderScale * 2.0f;
			}

			return mSubHeaderScale * 2.0f + mListOfText.Count * mTextscale * 2.0f + mListOfText.Count * GAP_SPACE_BETWEEN_TEXT;
		}
		
		/// <summary>
		/// Draw Title
		/// </summary>
		public void DrawTitle(SpriteBatch _pointSprite, SpriteFont _gameFont, Vector2 _offset)
		{
			TextFunctions.DrawJustifiedText(mSubHeaderText, mSubHeaderScale, _offset, Color.White, 1, _gameFont, _pointSprite, true, true);

			for (int i = 0; i < mListOfText.Count; ++i)
			{
				TextFunctions.DrawJustifiedText(mListOfText[i], mTextscale, _offset + new Vector2(0, mSubHeaderScale * 2.0f + i * mTextscale * 2.0f + (i + 1) * GAP_SPACE_BETWEEN_TEXT), Color.White, 1, _gameFont, _pointSprite, true, true);
			}
		}
	}
}
