/*
 * An abstract base for an on-screen test menu built with Unity's immediate-mode GUI. Each OnGUI
 * call resets the grid cursor, lets the subclass draw its buttons through makeButton, and then
 * draws an End button that hides the menu. Log writes to the Unity console and keeps the last
 * message in announceString.
 */
using System;
using UnityEngine;
using Ixdalor;

namespace Ixdalor
{
    public abstract class TestUI
    {
        protected void Log(string message)
        {   
            Debug.Log(message);    
            announceString = message; 
        }

        protected TestUI()
        {
        }

        public string announceString { get; protected set; }

        public bool IsVisible { get; set; }

        /// <summary>
        /// This method is implemented in custom UI to create buttons
        /// </summary>
        protected abstract void MakeButtons();


        // Button
        private int buttonX;
        private int buttonY;
        //Ixdalor
        public int MBGbuttonW;
        public int MBGbuttonH = 100;

        // Make a GUI button
        protected bool makeButton(String label)
        {
            int maxStack = 3;
            // Buttons are a third of the shorter screen side wide and a quarter of that tall. For
            // example, on 1920x1080: h=360, w=90, x=5 per row, and startXPos=(1920-1800)/2=60.
            int h = Math.Min(Screen.width, Screen.height) / maxStack;
            int w = h/4;
            int x = Screen.width / h;
            int startXPos = (Screen.width - h * x) / 2;
            bool click = GUI.Button(new Rect(
                startXPos + buttonX * (h + 1),
                MBGbuttonH + 1 + buttonY * (w + 1),
                h,
                w),
                                    label);
            // The cursor advances after each button and wraps to a new row after x buttons.
            buttonX++;
            if (buttonX == x)
            {
                buttonX = 0;
                buttonY++;
            }
            return click;
        }

        private void resetButton()
        {
            buttonX = 0;
            buttonY = 0;
        }

        public void OnGUI()
        {
            if(! IsVisible)
            {
                return;
            }

            // OnGUI runs many times per frame, so without this reset the buttons would drift
            // further across the screen on each pass.
            this.resetButton();
            this.MakeButtons();

            //Make end button
            if (GUI.Button(
                new Rect(Screen.width / 3*2,
                         Screen.height / 10*9,
                         Screen.width / 3-10,
                         Screen.height / 10-10),
                "End"))
            {
                IsVisible = false;
            }


        }




    }
}
