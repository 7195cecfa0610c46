/*
 * Turns Enter in an InputField into a submit event that carries the current text, without
 * inserting a newline.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class StringUnityEvent : UnityEvent<string> { }

[RequireComponent(typeof(InputField))]
public class InputFieldSubmit : MonoBehaviour
{

    public StringUnityEvent onSubmit;

    private InputField inputField;

    private void Awake()
    {
        this.inputField = this.GetComponent<InputField>();
        // Multi-line newline mode lets Enter arrive in onValidateInput as a newline character.
        this.inputField.lineType = InputField.LineType.MultiLineNewline;
    }

    private void OnEnable()
    {
        this.inputField.onValidateInput += this.CheckForEnter;
    }

    private void OnDisable()
    {
        this.inputField.onValidateInput -= this.CheckForEnter;
    }

    private char CheckForEnter(string text, int charIndex, char addedChar)
    {
        if (addedChar == '\n' && this.onSubmit != null)
        {
            this.onSubmit.Invoke(text);
            // Returning the null character rejects the newline; text is the content before that
            // character, so the field is left unchanged.
            return '\0';
        }
        else
        {
            return addedChar;
        }
    }
};
