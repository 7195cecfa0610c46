/*
 * Exposes InputField's protected on-screen keyboard reference through a read-only property.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomInputField : InputField {
    public CustomInputField() {}

    public TouchScreenKeyboard TouchScreenKeyboard {
        get {
            return this.m_Keyboard;
        }
    }
}
